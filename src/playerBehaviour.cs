/*
 * Moves a player object each frame from its own numbered input axes, then casts a ray forward onto
 * a layer-8 surface to sample the render camera's texture color under the player. When the sampled
 * color differs from the last sample and is near one of four set colors, it spawns the matching
 * animation prefab above the player at half scale. Start must run before Update so the transform
 * and render camera are cached.
 */
using UnityEngine;

public class playerBehaviour : MonoBehaviour 
{
	public int playerNum = 1;
	public float speed = 10.0f;
	
	/// <summary>
	/// These four prefabs pair in order with color1 through color4.
	/// </summary>
	public GameObject overLapAnim;
	public GameObject overLapAnim2;
	public GameObject overLapAnim3;
	public GameObject overLapAnim4;
	
	private Texture2D background;
	private Transform bgTrans;
	private Transform thisTrans;
	private Vector3 screenPos;
	private Vector2 pixelUV;
	private Camera renderCam;
	
	public Color color1 = new Color(0.9529f, 0.6392f, 0.0627f, 1f);
	public Color color2 = new Color(0.88627f, 0.2902f, 0.10588f, 1f);
	public Color color3 = new Color(0.08235f, 0.5412f, 0.3333f, 1f);
	public Color color4 = new Color(0.5647f, 0.1137f, 0.22745f, 1f);
	
	private Color lastColor;
	private Color currentColor;
	
	void Start()
	{
		thisTrans = this.gameObject.transform;
		renderCam = GameObject.Find("bg_renderCam").camera;
	}
	
	void Update()
	{
		// Axis names are built by appending playerNum, so player 2 reads "Vertical2" and
		// "Horizontal2".
		float vert = Input.GetAxis("Vertical" + playerNum);
		float hor = Input.GetAxis("Horizontal" + playerNum);
        vert *= speed;
		hor *= speed;
        // Scaling by deltaTime makes speed units per second: at speed 10 and 60 fps, full input
        // moves about 0.167 units per frame.
        vert *= Time.deltaTime;
        hor *= Time.deltaTime;
        transform.Translate(hor, vert, 0);
		
		RaycastHit hit;
		
		if(Physics.Raycast(thisTrans.position, Vector3.forward, out hit, 100))
		{
			if(hit.collider.gameObject.layer == 8){
				pixelUV = hit.textureCoord;
				// The previous frame's sample texture is destroyed before a new one replaces it.
				Destroy(background);
				background = GetRTPixels(renderCam.targetTexture, pixelUV.x, pixelUV.y);
				currentColor = background.GetPixel(1,1);
				
				// Because of this check, an animation spawns only when the color under the player
				// changes, not on every frame.
				if(lastColor != currentColor){
					lastColor = currentColor;
					GameObject touching;
					
					if(cCloseTo(currentColor, color1)){
						touching = Instantiate(overLapAnim, new Vector3(thisTrans.position.x, thisTrans.position.y + 30, thisTrans.position.z), Quaternion.identity) as GameObject;
						touching.transform.localScale = new Vector3(.5f, .5f, .5f);
					} else if(cCloseTo(currentColor, color2)){
						touching = Instantiate(overLapAnim2, new Vector3(thisTrans.position.x, thisTrans.position.y + 30, thisTrans.position.z), Quaternion.identity) as GameObject;
						touching.transform.localScale = new Vector3(.5f, .5f, .5f);
					} else if(cCloseTo(currentColor, color3)){
						touching = Instantiate(overLapAnim3, new Vector3(thisTrans.position.x, thisTrans.position.y + 30, thisTrans.position.z), Quaternion.identity) as GameObject;
						touching.transform.localScale = new Vector3(.5f, .5f, .5f);
					} else if(cCloseTo(currentColor, color4)){
						touching = Instantiate(overLapAnim4, new Vector3(thisTrans.position.x, thisTrans.position.y + 30, thisTrans.position.z), Quaternion.identity) as GameObject;
						touching.transform.localScale = new Vector3(.5f, .5f, .5f);
					}
					
				}
			}
		}
	}
	
	bool cCloseTo(Color fromColor, Color toColor){
		print(fromColor.GetHashCode() + " | " + toColor.GetHashCode());
		// Each of r, g and b must differ by under 0.1, and alpha is ignored; for example, a sample
		// of (0.9, 0.6, 0.1) against color1 differs by about 0.053, 0.039 and 0.037, so it
		// matches.
		if(Mathf.Abs(fromColor.r - toColor.r) < .1f && Mathf.Abs(fromColor.g - toColor.g) < .1f && Mathf.Abs(fromColor.b - toColor.b) < .1f)
			return true;
		return false;
	}

	Texture2D GetRTPixels(RenderTexture rt, float normalizedX, float normalizedY)
	{	
		// Remember currently active render texture
		RenderTexture currentActiveRT = RenderTexture.active;
		// Set the supplied RenderTexture as the active one
		RenderTexture.active = rt;
		// Create a new Texture2D and read the RenderTexture image into it
		
		Texture2D tex = new Texture2D(1, 1);
		
		// ReadPixels reads from RenderTexture.active, which is why the texture is swapped in
		// before and restored after; UV (0.5, 0.25) on a 512x512 texture reads the pixel at (256,
		// 128).
		tex.ReadPixels(new Rect(normalizedX * rt.width, normalizedY * rt.height, 1f, 1f), 0, 0);
		tex.Apply();
		// Restore previously active render texture
		RenderTexture.active = currentActiveRT;
		return tex;
	}
}
