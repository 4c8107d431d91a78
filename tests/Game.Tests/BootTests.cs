using Xunit;

// The start, driven through the player as a person types it.
public class BootTests
{
	[Fact]
	public void TheSplashGoesOnToTheNextScene()
	{
		var run = PlayerRun.Run("wait 1.5\nquit\n");
		Assert.Contains("scene: Welcome\n", run.Output);
		Assert.Contains("scene: AnimationScene\n", run.Output);
	}
}
