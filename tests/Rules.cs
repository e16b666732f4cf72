/*
 * Drives each rule through Play's helpers: a test loads a scene with only the spawners it names,
 * plays input commands and frames, then checks static game state or the music manager's sources.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and harmless mistakes that the features rest on.</summary>
public class Rules : Play {
	[Theory]
	[InlineData(false, 60)]
	[InlineData(true, 300)]
	public void GiftArcsToTheChimneyFromBelowAheadAndFromAboveBehind (bool lift, int frames) {
		Load("game");
		Fly();
		if (lift)
			Run("key W down");
		Run("frames " + frames);
		// Without lift the player is still below and before the chimney; holding W for 300 frames
		// carries it above and past, yet both drops score one.
		Assert.Equal(lift, PlayerPos().x > Find("Chimney").transform.position.x);
		Assert.Equal(lift, PlayerPos().y > Find("Chimney").transform.position.y);
		Drop();
		Assert.Equal(1, drop.score);
	}

	[Fact]
	public void SmallCloudGoesBackToThePoolEightBehindAndComesOutAgain () {
		Load("game", "smallCloudFactory");
		Fly();
		Run("key W down");
		GameObject first = Find("smallCloud");
		Run("frames 310");
		Assert.True(first.activeSelf);
		// The cloud is still active after 310 frames and pooled by 330.
		Run("frames 20");
		Assert.False(first.activeSelf);
		Run("frames 900");
		Assert.True(first.activeSelf);
		Assert.InRange(first.transform.position.x - CameraMove.cameraPos.x, 6f, 8f);
	}

	[Fact]
	public void MusicOffSilencesEverythingButTheButtonClick () {
		Load("game");
		Run("click MusicButton");
		foreach (AudioSource source in MusicManager.Instance.myaudio)
			source.Stop();
		MusicManager.Instance.playgamemusic();
		MusicManager.Instance.playgiftinmusic();
		MusicManager.Instance.playdiemusic();
		MusicManager.Instance.playwarnmusic();
		MusicManager.Instance.playfullgiftmusic();
		MusicManager.Instance.playfullmusic();
		Assert.DoesNotContain(MusicManager.Instance.myaudio, source => source.isPlaying);
		Run("click PauseButton");
		Assert.NotNull(Sound("buttonmusic"));
	}

	[Fact]
	public void BigGiftScoresTenAndBigGiftModeEndsTenSecondsAfterTheDrop () {
		Load("game");
		Fly();
		Spawn(Script<giftfactory>().Present2, PlayerPos());
		Run("frames 1");
		Drop();
		Assert.Equal(10, drop.score);
		Assert.Equal(0.05f, Find("Bar").GetComponent<tk2dClippedSprite>().ClipRect.width, 3);
		// Big gift mode holds at 530 frames and has ended by 545.
		Run("frames 530");
		Assert.Equal(1, Player.state);
		Run("frames 15");
		Assert.Equal(0, Player.state);
	}

	[Fact]
	public void NoGiftBeforeTheFlightOrAfterDeath () {
		Load("game");
		Run("click DropButton");
		Assert.Null(Find("gift"));
		// Left unflown for 240 frames, the player dies.
		Run("frames 240");
		Assert.Null(Find("Player"));
		Run("click DropButton");
		Assert.Null(Find("gift"));
	}
}
