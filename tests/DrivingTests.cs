/*
 * Checks ScreentInput and MapCamera against a car that MakeCar names and tags PlayerCar, gives a
 * Rigidbody and turns to the yaw it is handed. Adding a component runs no engine calls, so the
 * tests send the engine's messages themselves through SendMessage, in the engine's order.
 * ScreentInput is read back through its getters, and MapCamera through the camera's Transform and
 * the light's shadows. Every object made through Make is destroyed when the test ends.
 */
using UnityEngine;
using Xunit;

public class DrivingTests : SceneTest
{
    /// <summary>
    /// The yaw sets where forward points: 90 gives forward (1, 0, 0) and 0 gives (0, 0, 1) in the
    /// Transform stub.
    /// </summary>
    GameObject MakeCar(Vector3 position, float yaw)
    {
        GameObject car = Make("PlayerCar");
        car.tag = "PlayerCar";
        car.AddComponent<Rigidbody>();
        car.transform.position = position;
        car.transform.localEulerAngles = new Vector3(0.0f, yaw, 0.0f);
        return car;
    }

    /// <summary>
    /// Awake is sent before Start, as the engine would; afterwards getInstance is expected to hand
    /// back this component.
    /// </summary>
    ScreentInput MakeInput()
    {
        GameObject ui = Make("UI");
        ScreentInput input = ui.AddComponent<ScreentInput>();
        ui.SendMessage("Awake");
        ui.SendMessage("Start");
        return input;
    }

    [Fact]
    public void ClutchIsForcedDownOnlyWhenStoppedInAGearAboveThree()
    {
        GameObject car = MakeCar(new Vector3(0.0f, 0.0f, 0.0f), 90.0f);
        ScreentInput input = MakeInput();
        Assert.Same(input, ScreentInput.getInstance());
        input.setClutchInput(0.3f);
        // With the car at rest in gear 4, the clutch reads 1 although 0.3 was set.
        input.setTargetGear(4);
        Assert.Equal(1.0f, input.getClutchInput());

        // Gear 3 is not above three, so the stored 0.3 shows again.
        input.setTargetGear(3);
        Assert.Equal(0.3f, input.getClutchInput());

        input.setTargetGear(4);
        // The car faces +x: speed along x counts, whichever way; speed across it does not.
        car.GetComponent<Rigidbody>().velocity = new Vector3(-5.0f, 0.0f, 0.0f);
        Assert.Equal(0.3f, input.getClutchInput());
        // Forward is (1, 0, 0), so (0, 0, 5) has a dot product of 0 with it and counts as stopped,
        // while (-5, 0, 0) gave -5.
        car.GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 5.0f);
        Assert.Equal(1.0f, input.getClutchInput());
    }

    [Fact]
    public void IndicatorCancelsWhenTheWheelComesBackFromItsFurthestPoint()
    {
        MakeCar(new Vector3(0.0f, 0.0f, 0.0f), 0.0f);
        ScreentInput input = MakeInput();
        // Indicator 1 goes with steering to the negative side and 2 with the positive; each is
        // set, then the wheel is turned out to 0.6 and brought back.
        input.setTurnLight(1);
        input.setSteerInput(-0.3f);
        input.setSteerInput(-0.6f);
        // Coming back 0.04 from the furthest point, -0.6, keeps the indicator on; coming back
        // 0.06, at -0.54, cancels it, so the cancel point lies between.
        input.setSteerInput(-0.56f);
        Assert.Equal(1, input.getTurnLight());
        input.setSteerInput(-0.54f);
        Assert.Equal(0, input.getTurnLight());

        input.setTurnLight(2);
        input.setSteerInput(0.6f);
        input.setSteerInput(0.56f);
        Assert.Equal(2, input.getTurnLight());
        input.setSteerInput(0.54f);
        Assert.Equal(0, input.getTurnLight());
    }

    [Fact]
    public void MapCameraFollowsTheTaggedCarAndTurnsShadowsOffWhileItRenders()
    {
        // The test never sets _Light, so MapCamera's Start must reach this ShadowLight under
        // GameLight by itself.
        Light light = Make("ShadowLight", Make("GameLight").transform).AddComponent<Light>();
        light.shadows = LightShadows.Hard;
        GameObject car = MakeCar(new Vector3(10.0f, 1.0f, 20.0f), 30.0f);
        GameObject camera = Make("MapCamera");
        camera.AddComponent<MapCamera>();
        camera.SendMessage("Start");
        camera.SendMessage("Update");
        // The camera sits 50 above the car (1 + 50 = 51), pitched 90 to look straight down and
        // turned to the car's yaw of 30.
        Assert.Equal("(10.0, 51.0, 20.0)", camera.transform.position.ToString());
        Assert.Equal("(90.0, 30.0, 0.0)", camera.transform.localEulerAngles.ToString());

        car.transform.position = new Vector3(-5.0f, 0.0f, 3.0f);
        car.transform.Rotate(0.0f, -60.0f, 0.0f);
        camera.SendMessage("Update");
        // Yaw 30 - 60 = -30 comes back as 330 because the Transform stub wraps angles into 0 to
        // 360.
        Assert.Equal("(-5.0, 50.0, 3.0)", camera.transform.position.ToString());
        Assert.Equal("(90.0, 330.0, 0.0)", camera.transform.localEulerAngles.ToString());

        // Shadows are off during the map render and Soft after it, whatever the light held before
        // (Hard here).
        camera.SendMessage("OnPreRender");
        Assert.Equal(LightShadows.None, light.shadows);
        camera.SendMessage("OnPostRender");
        Assert.Equal(LightShadows.Soft, light.shadows);
    }

    [Fact]
    public void MapCameraLeavesShadowsWhenInactiveOrWithoutALight()
    {
        GameObject car = MakeCar(new Vector3(0.0f, 0.0f, 0.0f), 0.0f);
        GameObject camera = Make("MapCamera");
        MapCamera map = camera.AddComponent<MapCamera>();
        camera.SendMessage("Start");
        // With no light in the scene, _Light stays null and both render calls must run without an
        // exception.
        Assert.Null(map._Light);
        camera.SendMessage("OnPreRender");
        camera.SendMessage("OnPostRender");

        map._Light = Make("Sun").AddComponent<Light>();
        map._Light.shadows = LightShadows.Hard;
        // With the camera inactive, the render calls leave the light's Hard shadows alone.
        camera.SetActive(false);
        camera.SendMessage("OnPreRender");
        camera.SendMessage("OnPostRender");
        Assert.Equal(LightShadows.Hard, map._Light.shadows);
    }
}
