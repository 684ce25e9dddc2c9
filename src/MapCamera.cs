/*
 * Drives an overhead map camera that, each frame, looks straight down with the player car's yaw
 * and sits distanceWithCar units above it. Around its own render it switches the shadow light's
 * shadows off and then back to soft, so the map is drawn without shadows.
 */
using UnityEngine;

public class MapCamera : MonoBehaviour {
    public Transform playerCar_transform;
    public float distanceWithCar = 50.0f;
    public Light _Light;
    // Use this for initialization
    void Start () {
        GameObject ShadowLight = GameObject.Find("GameLight/ShadowLight");
        if (ShadowLight != null)
        {
            _Light = ShadowLight.GetComponent<Light>();
        }

        if (playerCar_transform == null)
        {
            // With no car assigned in the inspector, an object tagged PlayerCar must exist at
            // Start.
            playerCar_transform = GameObject.FindGameObjectWithTag("PlayerCar").transform;
        }
    }
	
	// Update is called once per frame
	void Update () {
        Vector3 eulers_Car = playerCar_transform.localEulerAngles;
        Vector3 eulers = new Vector3(90.0f, 0.0f, 0.0f);
        // Only yaw is copied, so pitching or rolling of the car never tilts the map view.
        eulers.y = eulers_Car.y;
        transform.localEulerAngles = eulers;

        Vector3 position = playerCar_transform.position;
        position.y += distanceWithCar;
        transform.position = position;
    }

    void OnPreRender()
    {
        if (gameObject.activeSelf == false)
            return;

        if (_Light == null)
            return;

        _Light.shadows = LightShadows.None;
    }

    void OnPostRender()
    {
        if (gameObject.activeSelf == false)
            return;

        if (_Light == null)
            return;

        // Soft shadows are set back no matter what setting the light had before.
        _Light.shadows = LightShadows.Soft;
    }
}
