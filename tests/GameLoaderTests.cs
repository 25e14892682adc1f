/*
 * Checks that LoadGame activates the game item picked by its first argument and the sub-item
 * picked by its second, and always returns Time.timeScale to 1. Each loader comes from Scene.Load
 * with all four objects inactive.
 */
using UnityEngine;
using Xunit;

public class GameLoaderTests : SceneTest {

	/// <summary>
	/// Builds a fresh loader for each case, so nothing stays active from an earlier load.
	/// </summary>
	static prefixGame Loader () {
		return Scene.Load<prefixGame>(game => {
			game.gameItems = new[] { Scene.Inactive("Game0"), Scene.Inactive("Game1") };
			game.gameSubItems = new[] { Scene.Inactive("Sub0"), Scene.Inactive("Sub1") };
		});
	}

	[Fact]
	public void LoadGameActivatesTheItemAndSubItemAndRunsTime () {
		prefixGame game = Loader();
		// Frozen first, so the final check shows that LoadGame set it back to 1.
		Time.timeScale = 0;
		game.LoadGame(new[] { 1, 0 });
		Assert.Equal(new[] { false, true }, new[] { game.gameItems[0].activeSelf, game.gameItems[1].activeSelf });
		Assert.Equal(new[] { true, false }, new[] { game.gameSubItems[0].activeSelf, game.gameSubItems[1].activeSelf });
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void FewerArgumentsActivateLessAndStillRunTime () {
		prefixGame game = Loader();
		game.LoadGame(new[] { 0 });
		Assert.True(game.gameItems[0].activeSelf);
		Assert.False(game.gameSubItems[0].activeSelf || game.gameSubItems[1].activeSelf);

		game = Loader();
		Time.timeScale = 0;
		// An empty array activates no item but still restores time.
		game.LoadGame(new int[0]);
		Assert.False(game.gameItems[0].activeSelf || game.gameItems[1].activeSelf);
		Assert.Equal(1, Time.timeScale);
	}
}
