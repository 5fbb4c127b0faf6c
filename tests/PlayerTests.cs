/*
 * Each test rebuilds the scene with Program.Scene, changes one input, pixel or layer, and checks
 * either the player's position or the objects that Program.Play reports as spawned.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void PlayerMovesByItsOwnAxes()
	{
		var player = Program.Scene();
		player.playerNum = 2;
		// Horizontal1 is still 1 from Scene, so x falling from 5 to 4 shows the player reads only
		// its own numbered axes.
		Input.axes["Horizontal2"] = -1;
		Input.axes["Vertical2"] = .5f;
		Program.Play(player, 1);
		Assert.Equal(new Vector3(4, 5.5f, 0), player.transform.position);
	}

	[Fact]
	public void WalkingAcrossStripesSpawnsEachAnimOnce()
	{
		var player = Program.Scene();
		GameObject.Find("bg_renderCam").camera.targetTexture.pixels[0, 0] = new Color(.96f, .63f, .07f, 1);
		var spawned = Program.Play(player, 50);
		Assert.Equal(new[] { "overLapAnim", "overLapAnim2", "overLapAnim3", "overLapAnim4" }, spawned.Select(o => o.name));
		Assert.All(spawned, o => Assert.Equal((35f, new Vector3(.5f, .5f, .5f)), (o.transform.position.y, o.transform.localScale)));
	}

	[Fact]
	public void BackgroundOnAnotherLayerSpawnsNothing()
	{
		var player = Program.Scene();
		GameObject.Find("background").layer = 0;
		Assert.Empty(Program.Play(player, 50));
	}
}
