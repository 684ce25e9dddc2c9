using UnityEngine;

/// <summary>
/// Put on each car the showroom shows, so the showroom can take it away again.
/// </summary>
public class MyGameObject : MonoBehaviour {

    public void Destroy()
    {
        Destroy(gameObject);
    }
}
