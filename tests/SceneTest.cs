using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh stand-in state and plays the engine's part: objects built in code,
/// Inspector values set as fields, contacts delivered with SendMessage.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
    }

    protected static GameObject Make(string name, string tag = "Untagged", GameObject parent = null)
    {
        GameObject made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        return made;
    }

    protected static void Hit(GameObject target, string tag, string message = "OnTriggerEnter")
    {
        target.SendMessage(message, Make("Contact", tag).AddComponent<Collider>());
    }

    protected static int Count(string prefabName)
    {
        return Engine.sceneObjects.Count(o => o.name == prefabName + "(Clone)");
    }

    protected static bool Alive(GameObject o)
    {
        return Engine.sceneObjects.Contains(o);
    }

    protected static int Scene()
    {
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
    }
}
