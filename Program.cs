// The start: plays the engine's part, a small scene and the frame loop.
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Builds a fresh scene: the render texture is a 5 by 1 pixel grid of the player's four colors
	/// and white, and the background collider covers x 0 to 50, y 0 to 10 on layer 8.
	/// </summary>
	public static playerBehaviour Scene()
	{
		// GameObject's constructor appends to this static list, so clearing keeps objects from an
		// earlier call, such as another test, out of Find and out of Play's count.
		GameObject.scene.Clear();
		var player = new playerBehaviour { gameObject = new GameObject("player") };
		player.transform.position = new Vector3(5, 5, 0);
		player.overLapAnim = new GameObject("overLapAnim");
		player.overLapAnim2 = new GameObject("overLapAnim2");
		player.overLapAnim3 = new GameObject("overLapAnim3");
		player.overLapAnim4 = new GameObject("overLapAnim4");
		var stripes = new Color[,] { { player.color1 }, { player.color2 }, { player.color3 }, { player.color4 }, { new Color(1, 1, 1, 1) } };
		new GameObject("bg_renderCam") { camera = new Camera { targetTexture = new RenderTexture { pixels = stripes } } };
		var background = new GameObject("background") { layer = 8 };
		background.collider = new Collider { gameObject = background, area = new Rect(0, 0, 50, 10) };
		Input.axes = new() { ["Horizontal1"] = 1 };
		Time.deltaTime = .1f;
		return player;
	}

	/// <summary>
	/// Only objects appended to the scene list after the count is taken are returned, so Scene's
	/// own objects never appear.
	/// </summary>
	public static List<GameObject> Play(playerBehaviour player, int frames)
	{
		int before = GameObject.scene.Count;
		Call(player, "Start");
		for (int i = 0; i < frames; i++)
			Call(player, "Update");
		return GameObject.scene.GetRange(before, GameObject.scene.Count - before);
	}

	static void Call(playerBehaviour player, string method) => typeof(playerBehaviour).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(player, null);

	static void Main()
	{
		foreach (var spawned in Play(Scene(), 50))
			Console.WriteLine(spawned.name + " at " + spawned.transform.position);
	}
}
