using UnityEngine;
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
}
