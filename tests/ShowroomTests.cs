/*
 * Checks ChoiseCarCamera in a showroom that MakeShowroom lays out: a 1920 by 1080 camera with
 * BackGround and Car_Position children, the stand at (0, 0, 5) turned to 180, and the four car
 * prefabs loaded in order before Start is sent. The car on show is found as the prefab's name plus
 * "(Clone)", the name Instantiate gives a copy. choisedCar and the cached player car are static on
 * ChoiseCarCamera, so one test's choice carries into the next. Objects the script makes are passed
 * to Keep so SceneTest destroys them after the test.
 */
using UnityEngine;
using Xunit;

public class ShowroomTests : SceneTest
{
    static readonly string[] cars = { "PlayerCar_Edy", "PlayerCar_blueTruck", "PlayerCar_SportCoup", "PlayerCar_UM001" };

    ChoiseCarCamera MakeShowroom()
    {
        GameObject showroom = Make("ShowroomCamera");
        Camera camera = showroom.AddComponent<Camera>();
        camera.pixelWidth = 1920;
        camera.pixelHeight = 1080;
        Make("BackGround", showroom.transform);
        Transform stand = Make("Car_Position", showroom.transform).transform;
        stand.position = new Vector3(0.0f, 0.0f, 5.0f);
        stand.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        ChoiseCarCamera script = showroom.AddComponent<ChoiseCarCamera>();
        script.m_Car = new Transform[cars.Length];
        for (int i = 0; i < cars.Length; i++)
            script.m_Car[i] = Resources.Load("PlayerCars/" + cars[i], typeof(Transform)) as Transform;
        showroom.SendMessage("Start");
        return script;
    }

    /// <summary>
    /// The car on show, which the showroom names after the prefab it copies.
    /// </summary>
    GameObject ShownCar()
    {
        GameObject car = GameObject.Find(cars[ChoiseCarCamera.choisedCar] + "(Clone)");
        Assert.NotNull(car);
        // The showroom made this copy, not the test, so Keep is what gets it destroyed after the
        // test.
        return Keep(car);
    }

    [Fact]
    public void StartStretchesTheBackgroundAndShowsTheChosenCarOnItsStand()
    {
        ChoiseCarCamera showroom = MakeShowroom();
        // The background's x scale is expected to equal the screen's aspect, 1920 / 1080 ≈ 1.7778,
        // checked to 4 decimals.
        Assert.Equal(1920.0f / 1080.0f, showroom.transform.FindChild("BackGround").localScale.x, 4);
        GameObject car = ShownCar();
        Assert.Equal("(0.0, 0.0, 5.0)", car.transform.position.ToString());
        Assert.Equal("(0.0, 180.0, 0.0)", car.transform.localEulerAngles.ToString());
        Assert.NotNull(car.GetComponent<MyGameObject>());
    }

    [Fact]
    public void CarSpinsSixtyDegreesASecondOnlyWhileShowing()
    {
        ChoiseCarCamera showroom = MakeShowroom();
        Transform car = ShownCar().transform;
        // 1.5 s of frames at 60 degrees a second, starting from the stand's 180, gives 180 + 90 =
        // 270.
        Frames(1.5f, showroom.gameObject);
        Assert.Equal(270.0f, car.localEulerAngles.y, 2);
        showroom.stopShowCarOnFPS();
        Assert.False(showroom.getIsStopShowCarOnFPS());
        // While stopped, a second of frames adds nothing, so carRotate(-30) alone takes 270 to
        // 240.
        Frames(1.0f, showroom.gameObject);
        showroom.carRotate(-30.0f);
        Assert.Equal(240.0f, car.localEulerAngles.y, 2);
        showroom.beginShowCarOnFPS();
        // Showing again for 0.5 s adds 30, bringing the yaw back to 270.
        Frames(0.5f, showroom.gameObject);
        Assert.Equal(270.0f, car.localEulerAngles.y, 2);
    }

    [Fact]
    public void NextAndPreviousWrapAtBothEndsAndReplaceTheShownCar()
    {
        ChoiseCarCamera showroom = MakeShowroom();
        // Steps to the last index, 3; one more showNextCar must wrap to 0.
        while (ChoiseCarCamera.choisedCar != cars.Length - 1)
            showroom.showNextCar();
        GameObject last = ShownCar();
        showroom.showNextCar();
        Assert.Equal(0, ChoiseCarCamera.choisedCar);
        // The replaced copy has been destroyed: it equals null through the stub's Object == and
        // Find no longer returns it.
        Assert.True(last == null);
        Assert.Null(GameObject.Find(cars[cars.Length - 1] + "(Clone)"));
        GameObject first = ShownCar();
        // Going back from 0 wraps to the last index, 3, and destroys the first car's copy.
        showroom.showLostCar();
        Assert.Equal(cars.Length - 1, ChoiseCarCamera.choisedCar);
        Assert.True(first == null);
        ShownCar();
    }

    [Fact]
    public void PlayerCarIsACopyOfTheChosenPrefab()
    {
        for (int i = 0; i < cars.Length; i++)
        {
            // createPlayerCar reads the static choisedCar; 4 and -1 lie outside m_Car and give
            // null.
            ChoiseCarCamera.choisedCar = i;
            Assert.Equal(cars[i] + "(Clone)", Keep(ChoiseCarCamera.createPlayerCar().gameObject).name);
        }
        ChoiseCarCamera.choisedCar = cars.Length;
        Assert.Null(ChoiseCarCamera.createPlayerCar());
        ChoiseCarCamera.choisedCar = -1;
        Assert.Null(ChoiseCarCamera.createPlayerCar());
    }

    [Fact]
    public void GetPlayerCarPrefersTheSceneCarElseMakesAndKeepsOne()
    {
        // This object is left untagged, so getPlayerCar is expected to find a scene car by its
        // name alone.
        GameObject sceneCar = Make("PlayerCar");
        Assert.Same(sceneCar.transform, ChoiseCarCamera.getPlayerCar());
        Object.Destroy(sceneCar);

        ChoiseCarCamera.choisedCar = 2;
        // With the scene car destroyed, a copy of prefab 2 is made and named PlayerCar.
        Transform made = ChoiseCarCamera.getPlayerCar();
        Keep(made.gameObject);
        Assert.Equal("PlayerCar", made.name);
        // Hidden from Find, so only the cache can hand it back.
        made.gameObject.SetActive(false);
        Assert.Same(made, ChoiseCarCamera.getPlayerCar());
        Object.Destroy(made.gameObject);
        // Once destroyed, the cached car counts as null, so a fresh one is made; Assert.True uses
        // the stub's bool conversion, which is false for a destroyed object.
        Transform again = ChoiseCarCamera.getPlayerCar();
        Keep(again.gameObject);
        Assert.NotSame(made, again);
        Assert.True(again);
    }
}
