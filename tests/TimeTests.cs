using UnityEngine;
using Xunit;

// The engine stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TimeTests
{
	[Fact]
	public void TimeControllerCountsDownTheLevelsLimit()
	{
		PlayerLoop.scenes = level =>
		{
			GameObject cam = new GameObject("MainCamera") { tag = "MainCamera" };
			TimeController timer = cam.AddComponent<TimeController>();
			timer.cam = cam.AddComponent<Camera>();
			timer.timeTM = new GameObject("timeTM").AddComponent<TextMesh>();
		};
		Application.LoadLevel(9);
		for (int i = 0; i < 32 * 3; i++)
		{
			PlayerLoop.Frame();
		}
		Assert.Equal("87/90", GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().timeTM.text);
	}
}
