using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static and shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh install, with the scenes as the example builds them.
public abstract class SceneTests
{
    protected SceneTests()
    {
        PlayerPrefs.DeleteAll();
        Program.AddScenes();
    }

    // Hidden objects too, which GameObject.Find skips.
    protected static GameObject Named(string name) => Engine.Objects.Single(o => o.name == name);

    protected static string Shown(string name) => Named(name).GetComponent<Text>().text;
}
