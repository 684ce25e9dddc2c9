/*
 * Runs the car-selection screen's camera. Start stretches a background child to the camera's
 * aspect ratio and spawns a preview car at a child marker. Update spins the preview while the show
 * flag is set. showNextCar and showLostCar step a wrapping static index, replace the preview and
 * record the index in choisedCar. The static createPlayerCar and getPlayerCar later turn that
 * index into a player car loaded from Resources and named "PlayerCar", or return an object with
 * that name if one exists.
 */
using UnityEngine;

public class ChoiseCarCamera : MonoBehaviour {
    public static int choisedCar = 0;
    Transform m_BackGround;
    Camera m_Camera;
    public Transform[] m_Car;
    Transform cur_Car;
    /// <summary>
    /// Static, so the chosen index outlives this component and a later selection screen starts from
    /// the previous car.
    /// </summary>
    static int cur_Car_Index;
    Transform car_Position;
    static Transform playerCar_Instance;
    bool isShowCarOnFPS = true;

	void Start () {
        m_Camera = this.gameObject.GetComponent<Camera>();
		float width = m_Camera.pixelWidth;
		float height = m_Camera.pixelHeight;
		m_BackGround = this.transform.FindChild("BackGround");
		// Only x follows the aspect ratio: a 1920x1080 camera gives 1.78 on x, while y and z stay
		// 1.
		m_BackGround.localScale = new Vector3(width / height, 1.0f, 1.0f);
		car_Position  = this.transform.FindChild("Car_Position");
		instantiateCar ();
    }

    void Update()
    {
        if (isShowCarOnFPS)
        {
            showCarOnFPS();
        }
    }

    void showCarOnFPS()
    {
        if (cur_Car)
		{
            // Rotation is scaled by frame time, so the preview turns 60 degrees per second
            // whatever the frame rate.
            cur_Car.Rotate(0.0f, Time.deltaTime * 60.0f, 0.0f);
        }
    }

    public void carRotate(float angle)
    {
        if (cur_Car)
        {
            cur_Car.Rotate(0.0f, angle, 0.0f);
        }
    }

    public void stopShowCarOnFPS()
    {
        isShowCarOnFPS = false;
    }

    /// <summary>
    /// Returns true while auto-rotation is on.
    /// </summary>
    public bool getIsStopShowCarOnFPS()
    {
        return isShowCarOnFPS;
    }

    public void beginShowCarOnFPS()
    {
        isShowCarOnFPS = true;
    }

    public void showNextCar()
    {
        cur_Car_Index += 1;
        // Wraps forward: with four prefabs, index 3 becomes 4 and then 0.
        if (cur_Car_Index >= m_Car.Length)
        {
            cur_Car_Index = 0;
        }
        showCurIndexCar();
    }

    public void showLostCar()
    {
        cur_Car_Index -= 1;
        if (cur_Car_Index < 0)
        {
            // Wraps backward: with four prefabs, index 0 becomes -1 and then 3.
            cur_Car_Index = m_Car.Length - 1;
        }
        showCurIndexCar();
    }

    void showCurIndexCar()
    {
        // A new preview is spawned only when one already exists.
        if (cur_Car)
        {
            // Calls Destroy on the MyGameObject component that instantiateCar attached, then
            // spawns the car for the new index.
            cur_Car.gameObject.GetComponent<MyGameObject>().Destroy();
            instantiateCar();
        }
    }

    void instantiateCar()
    {
        if (m_Car != null)
        {
            // The prefab is placed at the marker's pose, and cur_Car_Index must be a valid index
            // into m_Car.
            cur_Car = Instantiate(m_Car[cur_Car_Index], car_Position.position, car_Position.rotation) as Transform;
            cur_Car.gameObject.AddComponent<MyGameObject>();
            // Keeps choisedCar equal to the shown preview, so createPlayerCar builds the selected
            // car.
            choisedCar = cur_Car_Index;
        }
        else
        {
            Debug.LogError("m_Car is null!");
        }
    }

    public static Transform createPlayerCar()
    {
        Transform transform = null;
        Debug.Log("choisedCar = " + choisedCar);
        // Indices 0 to 3 map to four prefabs, and any other value returns null.
        switch (choisedCar)
        {
            case 0:
                transform = Instantiate(Resources.Load("PlayerCars/PlayerCar_Edy", typeof(Transform))) as Transform;
                break;
            case 1:
                transform = Instantiate(Resources.Load("PlayerCars/PlayerCar_blueTruck", typeof(Transform))) as Transform;
                break;
            case 2:
                transform = Instantiate(Resources.Load("PlayerCars/PlayerCar_SportCoup", typeof(Transform))) as Transform;
                break;
            case 3:
                transform = Instantiate(Resources.Load("PlayerCars/PlayerCar_UM001", typeof(Transform))) as Transform;
                break;
        }
        return transform;
    }

    public static Transform getPlayerCar()
    {
        GameObject car = GameObject.Find("PlayerCar");
        if (car == null)
        {
            // The cached static car is reused until it is destroyed, at which point Unity's null
            // check makes it be rebuilt.
            if (playerCar_Instance == null)
            {
                playerCar_Instance = createPlayerCar();
                // The name lets later GameObject.Find("PlayerCar") lookups, such as the one in
                // ScreentInput.Start, locate this car.
                playerCar_Instance.name = "PlayerCar";
            }
            return playerCar_Instance;
        }
        else
        {
            return car.transform;
        }
    }
} 
