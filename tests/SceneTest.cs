using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's scene is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Lays out a test's scene objects and destroys them after the test.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly List<GameObject> made = new List<GameObject>();

    protected GameObject Make(string name, Transform parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent);
        return Keep(gameObject);
    }

    /// <summary>
    /// Destroys after the test an object that a script made.
    /// </summary>
    protected GameObject Keep(GameObject gameObject)
    {
        made.Add(gameObject);
        return gameObject;
    }

    /// <summary>
    /// Sends Update to the objects for that many seconds, 64 frames a second.
    /// </summary>
    protected static void Frames(float seconds, params GameObject[] objects)
    {
        Time.deltaTime = 1.0f / 64;
        for (int frame = 0; frame < seconds * 64; frame++)
        {
            foreach (GameObject gameObject in objects)
                gameObject.SendMessage("Update");
        }
    }

    public void Dispose()
    {
        foreach (GameObject gameObject in made)
            UnityEngine.Object.Destroy(gameObject);
    }
}
