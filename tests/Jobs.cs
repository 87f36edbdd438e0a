/*
 * Drives Program with commands and checks the returned state text: menu score and drift, music and
 * sound toggles, escape quitting, the pause button, its three menu items and the rotor. Each test
 * opens with Program.Start because Program and the engine keep static state.
 */
using Xunit;

// One class, so the tests run in turn
public class Jobs
{
	[Fact]
	public void MenuShowsBestScoreAndDrift()
	{
		Program.Start("Score=12", "Drift=3");
		Assert.Contains("Score 12 Drift 3", Program.Run());
	}

	[Fact]
	public void MusicButtonFlipsMusic()
	{
		Program.Start();
		Assert.Contains("music_on_down", Program.Run("began music"));
		Assert.Matches("music_off ", Program.Run("ended music"));
		// The touch at 1,200 lies below every button, which end at y 100, so it presses none.
		Assert.Matches("music_on playing ", Program.Run("ended music", "began 1,200", "ended 1,200"));
		Program.Start("Music=0");
		Assert.Contains("music_off S", Program.Run());
	}

	[Fact]
	public void SoundButtonFlipsSound()
	{
		Program.Start();
		Assert.Matches("sound_off .*clicks 0", Program.Run("ended sound"));
		Assert.Matches("sound_on .*clicks 1", Program.Run("ended sound"));
	}

	[Fact]
	public void EscapeQuits()
	{
		Program.Start();
		Assert.Equal("quit", Program.Run("escape"));
	}

	[Fact]
	public void PauseButtonPauses()
	{
		Program.Start();
		Assert.Matches("pause_down hidden resume resume .*timeScale 0 clicks 1 ads 1", Program.Run("load 1", "began pause"));
		Program.Start("Sound=0");
		Assert.Contains("clicks 0", Program.Run("load 1", "began pause"));
	}

	[Fact]
	public void ResumeHidesTheMenu()
	{
		Program.Start();
		Assert.Matches("pause_down resume resume_down hidden .*timeScale 1", Program.Run("load 1", "began pause", "began resume"));
	}

	[Fact]
	public void ReplayLoadsARunningGame()
	{
		Program.Start();
		Assert.Matches("pause pause .*timeScale 1 clicks 2 ads 0 angle 0", Program.Run("load 1", "frames 9", "began pause", "began replay"));
	}

	[Fact]
	public void MainMenuButtonLoadsTheMenu()
	{
		Program.Start();
		Assert.Matches("level 0 .*timeScale 1", Program.Run("load 1", "began pause", "began menu"));
	}

	[Fact]
	public void RotateStopsWhilePaused()
	{
		Program.Start();
		Assert.EndsWith("angle 10", Program.Run("load 1", "frames 60"));
		// 60 frames gave 10, so 1/6 a frame; began pause runs one frame in which the rotor, built
		// before the pause button, still turns, showing 10.2 under 0.#.
		Assert.EndsWith("angle 10.2", Program.Run("began pause", "frames 60"));
	}
}
