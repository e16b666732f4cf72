/*
 * Checks each feature of the game by its effects. Every test loads a scene, feeds clicks, key
 * presses, typed text and frame counts through Run, then asserts on positions, components, the
 * scripts' static state, playing sounds and stored preferences. The helpers come from the base
 * class Play. A frame is 1/60 s of game time, so 60 frames make one second while the time scale is
 * 1.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each thing the game does, from the menu's start to the ranking.</summary>
public class Features : Play {
	[Fact]
	public void StartButtonThrowsThePlayerIntoTheGame () {
		Load("menu");
		Run("click StartButton");
		Assert.True(Find("deer").GetComponent<tk2dSpriteAnimator>().Playing && Find("older").GetComponent<tk2dSpriteAnimator>().Playing);
		Assert.Null(Find("Guid"));
		Assert.Null(Find("menu"));
		// At 30 frames the menu is still loaded; by 110 frames the start sequence has brought in
		// level 1.
		Run("frames 30");
		Assert.True(Find("Title").transform.position.y < 1.5f);
		Assert.True(PlayerPos().x > -4 && PlayerPos().y > -1.5f);
		Assert.Equal(0, Application.loadedLevel);
		Run("frames 80");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TitleDeerGrowsAndIsPinnedAtOne () {
		Load("menu");
		Vector3 scale = Find("TitleDeer").GetComponent<tk2dSprite>().scale;
		Assert.True(0 < scale.x && scale.x < scale.y && scale.y < 1);
		Run("frames 30");
		scale = Find("TitleDeer").GetComponent<tk2dSprite>().scale;
		Assert.Equal((1f, 1f), (scale.x, scale.y));
	}

	[Fact]
	public void EachSceneLoopsItsMusicAndEffectsPlayOnTheirOwnSources () {
		Load("menu");
		Assert.True(Sound("backgroundmusic").loop);
		Assert.Equal(0.4f, Sound("backgroundmusic").volume);
		Load("game");
		Assert.Equal(0.6f, Sound("gamemusic").volume);
		MusicManager.Instance.playdiemusic();
		MusicManager.Instance.playgiftinmusic();
		Assert.True(Sound("gamemusic").loop && Sound("diemusic") && Sound("giftinmusic"));
	}

	[Fact]
	public void MusicButtonFlipsTheSettingTheIconAndTheMusic () {
		Load("menu");
		Run("click MusicButton");
		Assert.NotNull(Sound("buttonmusic"));
		Assert.Null(Sound("backgroundmusic"));
		Assert.Equal(23, Find("ButtonGraphic").GetComponent<tk2dSlicedSprite>().spriteId);
		Load("game");
		Assert.Equal(23, Find("ButtonGraphic").GetComponent<tk2dSlicedSprite>().spriteId);
		Assert.Null(Sound("gamemusic"));
		Run("click MusicButton");
		Assert.Equal(22, Find("ButtonGraphic").GetComponent<tk2dSlicedSprite>().spriteId);
		Assert.NotNull(Sound("gamemusic"));
	}

	[Fact]
	public void FlightStartsOnThePressSinksLiftsAndStaysInBounds () {
		Load("game");
		Run("frames 30");
		Assert.Equal(0f, PlayerPos().y);
		Fly();
		float y = PlayerPos().y;
		Run("frames 30");
		// In these 30 frames, half a second, the player sinks 1.45 to 1.55 units; holding W then
		// lifts it about 1 unit in the next half second.
		Assert.InRange(PlayerPos().y, y - 1.55f, y - 1.45f);
		y = PlayerPos().y;
		Run("key W down", "frames 30");
		Assert.InRange(PlayerPos().y, y + 0.95f, y + 1.05f);
		Run("frames 300");
		// Five more seconds of lifting end at exactly y 3, so height is capped there.
		Assert.Equal(3f, PlayerPos().y);
		Hover("DropButton");
		Run("frames 30");
		Assert.True(PlayerPos().y < 2);
	}

	[Fact]
	public void CameraCarriesThePlayerRightWhileMountainsAndHousesLeapfrog () {
		Load("game");
		Fly();
		Run("key W down", "frames 59");
		// CameraMove goes 3 units a second, which is 0.05 a frame, so the range 2.95 to 3.05
		// allows 59 to 61 moving frames.
		Assert.InRange(CameraMove.cameraPos.x, 2.95f, 3.05f);
		// The Player is the camera's child at local x -3; the last argument is the number of
		// decimal places compared.
		Assert.Equal(CameraMove.cameraPos.x - 3, PlayerPos().x, 3);
		Assert.InRange(Find("Mountains").transform.position.x, 0.95f, 1.05f);
		Run("frames 720");
		Assert.Equal(48f, Find("House1").transform.position.x, 3);
		Assert.True(Find("Mountains1").transform.position.x > Find("Mountains2").transform.position.x);
	}

	[Fact]
	public void SmallCloudSlowsThePlayerUntilTwoSecondsAfter () {
		Load("game", "smallCloudFactory");
		Fly();
		GameObject cloud = Find("smallCloud");
		Assert.InRange(cloud.transform.position.x - CameraMove.cameraPos.x, 7.9f, 8f);
		cloud.transform.position = PlayerPos();
		Run("frames 2");
		Assert.NotNull(Find("ice"));
		float y = PlayerPos().y;
		Run("frames 10");
		Assert.InRange(PlayerPos().y, y - 0.8f, y - 0.7f);
		// 2 + 10 + 125 = 137 frames after contact is about 2.28 s, past the two seconds of
		// slowing.
		Run("frames 125");
		Assert.Null(Find("ice"));
		Assert.Equal(0, move.state);
	}

	[Theory]
	[InlineData("blackCloud1")]
	[InlineData("blackCloud2")]
	public void BlackCloudKillsThePlayerAndSpawningStops (string name) {
		Load("game", name + "Factory");
		Fly();
		Run("key W down");
		Until(() => Find(name)).transform.position = PlayerPos();
		Run("frames 1");
		Assert.Null(Find("Player"));
		Assert.NotNull(Find("deerDie1"));
		Assert.NotNull(Find("olderDie2"));
		Assert.NotNull(Sound("diemusic"));
		float x = CameraMove.cameraPos.x;
		Run("frames 900");
		// Once the player has failed, the camera stops, so its x does not change over these 15
		// seconds.
		Assert.Equal(x, CameraMove.cameraPos.x);
		// Prefabs are out of Engine.objects, so this counts only the copies the factory made, and
		// exactly one of them is left with activeSelf set.
		Assert.Single(Engine.objects, o => o.name == name && o.activeSelf);
	}

	[Fact]
	public void RoofKillsThePlayerAndSwallowsGiftsUnscored () {
		Load("game");
		Fly();
		Run("frames 240");
		Assert.Null(Find("Player"));
		Assert.NotNull(Find("deerDie2"));
		Assert.NotNull(Find("olderDie1"));
		Assert.NotNull(Sound("diemusic"));
		GameObject gift = Spawn(Script<drop>().gift, Find("Roof").transform.position);
		gift.GetComponent<MoveLine>().target = Find("Chimney");
		Run("frames 1");
		// gift == null uses Object's overloaded operator, which is true for a destroyed object;
		// Assert.Null would test the reference itself.
		Assert.True(gift == null);
		Assert.Equal(0, drop.score);
	}

	[Fact]
	public void FogCloudWarnsAndGuideLeadsUntilTheFogIsNear () {
		Load("game", "fogCloudFactory");
		Fly();
		Run("key W down");
		Until(() => Find("fogCloud")).transform.position = PlayerPos();
		Run("frames 2");
		Assert.NotNull(Sound("warnmusic"));
		Assert.Equal(20f, Find("Fog").transform.position.x - CameraMove.cameraPos.x, 0);
		Run("frames 60");
		Assert.Equal(CameraMove.cameraPos.x, Find("Guide").transform.position.x, 1);
		Run("frames 60");
		Assert.Null(Find("Guide"));
		Assert.NotNull(Find("Fog"));
		Run("frames 700");
		Assert.Null(Find("Fog"));
		Assert.Null(Find("fogCloud"));
	}

	[Fact]
	public void BigPresentBobsAndStartsBigGiftMode () {
		Load("game", "giftfactory");
		Fly();
		Run("key W down");
		GameObject present = Until(() => Find("Present2"));
		Assert.Equal(CameraMove.cameraPos.x + 8, present.transform.position.x, 1);
		Run("frames 1");
		float y = present.transform.position.y;
		Run("frames 240");
		// The present is 2 lower after 240 frames, then back up 0.25 in the next 30, as a
		// back-and-forth move turns round; rounding to two places absorbs the frame steps.
		Assert.Equal(y - 2, present.transform.position.y, 2);
		Run("frames 30");
		Assert.Equal(y - 1.75f, present.transform.position.y, 2);
		present.transform.position = PlayerPos();
		Run("frames 1");
		Assert.Equal(1, Player.state);
		Assert.True(present == null);
	}

	[Fact]
	public void GiftInTheChimneyScoresWithSoundBarAndBurst () {
		Load("game");
		Fly();
		Run("click DropButton");
		Assert.InRange(Find("gift").transform.position.x - PlayerPos().x, -0.1f, 0.1f);
		GameObject burst = Until(() => Find("Spurting"));
		Assert.Null(Find("gift"));
		Assert.Equal(1, drop.score);
		Assert.NotNull(Sound("giftinmusic"));
		Assert.Equal(0.02f, Find("Bar").GetComponent<tk2dClippedSprite>().ClipRect.width, 3);
		Assert.True(Find("Eat").GetComponent<tk2dSpriteAnimator>().Playing && burst.particleSystem.isPlaying);
		Run("frames 31");
		Assert.True(burst == null);
	}

	[Fact]
	public void ScoreTextShowsTheScoreAndANewGameStartsAtZero () {
		Load("game");
		Fly();
		Drop();
		Assert.Equal("1", Find("Score").GetComponent<tk2dTextMesh>().text);
		// drop.score is a static that a load does not clear, so a script in the new scene must set
		// it back to zero.
		Load("game");
		Assert.Equal("0", Find("Score").GetComponent<tk2dTextMesh>().text);
	}

	[Fact]
	public void PauseStopsTimeAndShowsThePanel () {
		Load("game");
		Fly();
		Run("click PauseButton");
		Assert.Equal(0f, Time.timeScale);
		Assert.NotNull(Find("Paused"));
		Assert.NotNull(Sound("buttonmusic"));
		float x = CameraMove.cameraPos.x;
		Run("frames 60");
		// With timeScale 0, each frame's deltaTime is 0, so the camera cannot move.
		Assert.Equal(x, CameraMove.cameraPos.x);
	}

	[Fact]
	public void RestartLoadsAFreshGameWithTimeRunning () {
		Load("game");
		Fly();
		Run("frames 60", "click PauseButton", "click RestartButton", "frames 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Find("Paused"));
		Assert.Equal(0f, CameraMove.cameraPos.x);
		Assert.Equal(-3f, PlayerPos().x);
	}

	[Theory]
	[InlineData("score1=0\nname1=OLD", "NEW|1|OLD|0| |0")]
	[InlineData("score1=5\nname1=A\nscore2=3\nname2=B", "A|5|B|3|NEW|1")]
	public void CommitPutsTheScoreInItsPlaceAndItOutlastsARestart (string table, string shown) {
		// The table is written as key=value lines, the format the PlayerPrefs stub reads, before
		// the scene loads.
		File.WriteAllText(PlayerPrefs.path, table);
		Load("game");
		Fly();
		Drop();
		Run("click RankButton", "frames 1");
		Assert.NotNull(Find("NameGuide"));
		// The \b becomes a backspace character, which removes one character from the field before
		// NEW is added.
		Run("type \\bNEW", "frames 1", "click Commit");
		Assert.Null(Find("Commit"));
		Assert.Equal(shown, Ranking());
		Load("game");
		Run("click RankButton", "frames 1");
		Assert.Equal(shown, Ranking());
		// commitButton stores the name in PlayerPrefs, so the reload brings it back.
		Assert.Equal("NEW", RankButtonManager.username);
	}

	/// <summary>
	/// Reads the six ranking texts in order, from No1name through No3score, as Scenes names them.
	/// </summary>
	static string Ranking () => string.Join("|", new[] { "1name", "1score", "2name", "2score", "3name", "3score" }.Select(n => Find("No" + n).GetComponent<tk2dTextMesh>().text));
}
