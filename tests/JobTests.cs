using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of ../shared/JOBS.md, played through the example's scenes on the stand-in's frames.
public class JobTests
{
    [Fact]
    public void Job1_Menu_PlayLoadsTheLevel()
    {
        Host.Start();
        Host.Do("click");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }
}
