// The start: plays the engine's part for the game's scripts. It lays out the showroom and a
// driving scene in code (scenes are not written), makes the engine's calls in its order, moves
// the car as physics would, and prints what the scripts computed each frame.
using UnityEngine;

static class Program
{
    static GameObject Make(string name, Transform parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent);
        return gameObject;
    }

    static void Send(string message, params GameObject[] objects)
    {
        foreach (GameObject gameObject in objects)
            gameObject.SendMessage(message);
    }

    static string Lamp(TrafficLightsCN light, string lamp, string shown)
    {
        return light.transform.FindChild(lamp).GetComponent<Renderer>().enabled ? shown : "-";
    }

    static void Main()
    {
        // Showroom scene: the four car prefabs in the order of createPlayerCar's cases.
        GameObject showroom = Make("ShowroomCamera");
        Camera screen = showroom.AddComponent<Camera>();
        screen.pixelWidth = 1920;
        screen.pixelHeight = 1080;
        Make("BackGround", showroom.transform);
        Make("Car_Position", showroom.transform).transform.position = new Vector3(0.0f, 0.0f, 5.0f);
        ChoiseCarCamera choise = showroom.AddComponent<ChoiseCarCamera>();
        string[] cars = { "PlayerCar_Edy", "PlayerCar_blueTruck", "PlayerCar_SportCoup", "PlayerCar_UM001" };
        choise.m_Car = new Transform[cars.Length];
        for (int i = 0; i < cars.Length; i++)
            choise.m_Car[i] = Resources.Load("PlayerCars/" + cars[i], typeof(Transform)) as Transform;
        Send("Awake", showroom);
        Send("Start", showroom);
        choise.showNextCar();
        Debug.Log("Showroom background x scale: " + showroom.transform.FindChild("BackGround").localScale.x);

        // Driving scene: the chosen car, tagged and with a body as its prefab would carry them.
        Transform car = ChoiseCarCamera.getPlayerCar();
        car.gameObject.tag = "PlayerCar";
        Rigidbody body = car.gameObject.AddComponent<Rigidbody>();
        Light sun = Make("ShadowLight", Make("GameLight").transform).AddComponent<Light>();
        sun.shadows = LightShadows.Soft;
        GameObject crossing = Make("TrafficLight");
        foreach (string lamp in new[] { "light_red", "light_yellow", "light_green" })
            Make(lamp, crossing.transform).AddComponent<Renderer>();
        TrafficLightsCN light = crossing.AddComponent<TrafficLightsCN>();
        Make("Demo-UI");
        GameObject mapCamera = Make("MapCamera");
        mapCamera.AddComponent<MapCamera>();
        GameObject controls = Make("ScreenControls");
        ScreentInput input = controls.AddComponent<ScreentInput>();
        GameObject[] scene = { crossing, mapCamera, controls };
        Send("Awake", scene);
        Send("Start", scene);
        input.setTargetGear(4);

        Time.deltaTime = 0.5f;
        for (int frame = 1; frame <= 34; frame++)
        {
            // Waits at the light for 4 seconds, then drives off turning right, 8 units a second.
            float speed = frame > 8 ? 8.0f : 0.0f;
            car.Rotate(0.0f, speed * Time.deltaTime, 0.0f);
            Vector3 forward = car.forward;
            body.velocity = new Vector3(forward.x * speed, 0.0f, forward.z * speed);
            car.position = new Vector3(car.position.x + body.velocity.x * Time.deltaTime, car.position.y, car.position.z + body.velocity.z * Time.deltaTime);

            Send("Update", showroom, crossing, mapCamera, controls);
            Send("OnPreRender", mapCamera);
            LightShadows during = sun.shadows;
            Send("OnPostRender", mapCamera);
            System.Console.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "frame {0,2}  showroom {1} yaw {2,5:F1}  light {3}{4}{5}  map {6} yaw {7,5:F1}  shadows {8}/{9}  clutch {10:F1}",
                frame, cars[ChoiseCarCamera.choisedCar], GameObject.Find(cars[ChoiseCarCamera.choisedCar] + "(Clone)").transform.localEulerAngles.y,
                Lamp(light, "light_red", "R"), Lamp(light, "light_yellow", "Y"), Lamp(light, "light_green", "G"),
                mapCamera.transform.position, mapCamera.transform.localEulerAngles.y, during, sun.shadows, input.getClutchInput()));
        }
    }
}
