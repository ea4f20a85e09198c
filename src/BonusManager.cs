/*
 * Builds and animates a three-quad bonus display: a label quad, a number quad and a third quad,
 * each cloned from staticvars.o and textured from the same "bonusbrojevi" texture, with its own UV
 * array selecting one cell. loadSlots must run first, because it computes the start and animation
 * positions from the scale factors and creates the quads. playAnimations then picks the number
 * cell and sets the targets, and repeated calls to playBonus ease the quads in and back out. All
 * state lives in static fields shared by every caller, and destroyBonus removes the quads.
 */
using UnityEngine;

public class BonusManager : MonoBehaviour {
	
	private static GameObject o;				
	private static GameObject o1n;
	private static GameObject x1n;
	/// <summary>
	/// Each array holds six UV pairs spanning one cell a quarter wide and half high; bonusTextMap
	/// covers u 0–0.25, v 0.5–1.
	/// </summary>
	private static Vector2 [] bonusTextMap = { 
		new Vector2(.25f, .5f),
		new Vector2(.25f, 1.0f),
		new Vector2(0.0f, .5f),
		new Vector2(0.0f, .5f),
		new Vector2(.25f, 1.0f),
		new Vector2(0.0f, 1.0f),
	};
	/// <summary>
	/// xMap, xTwo and xThree step right along the upper half (u .25–1), and xFour to xSeven run
	/// left to right along the lower half (v 0–.5).
	/// </summary>
	private static Vector2 [] xMap = { 
		new Vector2(.5f, .5f),
		new Vector2(.5f, 1.0f),
		new Vector2(.25f, .5f),
		new Vector2(.25f, .5f),
		new Vector2(.5f, 1.0f),
		new Vector2(.25f, 1.0f),
	};
	private static Vector2 [] xTwo = { 
		new Vector2(.75f, .5f),
		new Vector2(.75f, 1.0f),
		new Vector2(.5f, .5f),
		new Vector2(.5f, .5f),
		new Vector2(.75f, 1.0f),
		new Vector2(.5f, 1.0f),
	};
	private static Vector2 [] xThree = { 
		new Vector2(1.0f, .5f),
		new Vector2(1.0f, 1.0f),
		new Vector2(.75f, .5f),
		new Vector2(.75f, .5f),
		new Vector2(1.0f, 1.0f),
		new Vector2(.75f, 1.0f),
	};
	private static Vector2 [] xFour = { 
		new Vector2(.25f, 0.0f),
		new Vector2(.25f, .5f),
		new Vector2(0.0f, 0.0f),
		new Vector2(0.0f, 0.0f),
		new Vector2(.25f, .5f),
		new Vector2(0.0f, .5f),
	};
	private static Vector2 [] xFive = { 
		new Vector2(.5f, 0.0f),
		new Vector2(.5f, .5f),
		new Vector2(.25f, 0.0f),
		new Vector2(.25f, 0.0f),
		new Vector2(.5f, .5f),
		new Vector2(.25f, .5f),
	};
	private static Vector2 [] xSix = { 
		new Vector2(.75f, 0.0f),
		new Vector2(.75f, .5f),
		new Vector2(.5f, 0.0f),
		new Vector2(.5f, 0.0f),
		new Vector2(.75f, .5f),
		new Vector2(.5f, .5f),
	};
	private static Vector2 [] xSeven = { 
		new Vector2(1.0f, 0.0f),
		new Vector2(1.0f, .5f),
		new Vector2(.75f, 0.0f),
		new Vector2(.75f, 0.0f),
		new Vector2(1.0f, .5f),
		new Vector2(.75f, .5f),
	};
	private static Vector3 bonusTarget = new Vector3(0.0f, 0.0f, 0.0f);
	private static Vector3 numberTarget = new Vector3(0.0f, 0.0f, 0.0f);
	private static Vector3 xStart = new Vector3(0.0f, 0.0f, 0.0f);
	private static Vector3 xTarget = new Vector3(0.0f, 0.0f, 0.0f);
	private static Vector3 xAnim = new Vector3(0.0f, 0.0f, 0.0f);
	private static Vector3 bonusAnimation;
	private static Vector3 bonusStart;
	private static Vector3 numberAnimation;
	private static Vector3 numberStart;
	/// <summary>
	/// slot1 is the shared height of every animation position, and slot1Used tells playBonus
	/// whether an animation is in progress.
	/// </summary>
	private static int slot1 = 0;
	private static bool slot1Used = false;
	
	/// <summary>
	/// Only the quads made by the last loadSlots call are destroyed, so loadSlots must run again
	/// before the display is used.
	/// </summary>
	public static void destroyBonus() {
		Destroy(o);
		Destroy(o1n);
		Destroy(x1n);
	}
	
	public static void loadSlots() {
		
		// For example, a scaleFactorY of 2 gives 660.
		slot1 = (int)(330f * staticvars.scaleFactorY);
		
		// Screen.width / 2 is integer division; with scaleFactorX 1 and width 800, bonusStart x is
		// -160 - 400 = -560, and numberStart mirrors it at +560.
		bonusStart = new Vector3(-80f * staticvars.scaleFactorX * 2 - Screen.width / 2, slot1, 0f);
		bonusAnimation = new Vector3(-110f * staticvars.scaleFactorX, slot1, 0f);
		numberStart = new Vector3(80f * staticvars.scaleFactorX * 2 + Screen.width / 2, slot1, 0f);
		numberAnimation = new Vector3(90f * staticvars.scaleFactorX, slot1, 0f);
		// xStart uses height / 2 before scaling, so a height of 600 gives y 360.
		xStart = new Vector3(0f * staticvars.scaleFactorX, Screen.height / 2 * 1.2f, 0f);
		xAnim = new Vector3(20f * staticvars.scaleFactorX, slot1, 0f);
		xTarget = xStart;
		
		o = (GameObject)Instantiate(staticvars.o);
		Color alb = new Color (.45f, .45f, .45f, 1);
		o.transform.renderer.material.color = alb;
		o.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");		
		o.transform.position = bonusStart;
		// scaleFactorX is used on both axes, so the quad stays square.
		o.transform.localScale = new Vector3(128f * staticvars.scaleFactorX, 128f * staticvars.scaleFactorX, 1f);
		o.transform.RotateAroundLocal(new Vector3(0,  1,0), -3.15f);
		// Reading MeshFilter.mesh gives this object its own mesh instance, so changing these UVs
		// leaves the other quads unchanged.
		o.GetComponent<MeshFilter>().mesh.uv = bonusTextMap;
		o.renderer.material.mainTexture = Resources.Load("bonusbrojevi") as Texture;
		o.renderer.material.mainTexture.wrapMode = TextureWrapMode.Repeat;
		
		o1n = (GameObject)Instantiate(staticvars.o);
		o1n.transform.renderer.material.color = alb;
		o1n.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");		
		o1n.transform.position = numberStart;
		o1n.transform.localScale = new Vector3(128f * staticvars.scaleFactorX, 128f * staticvars.scaleFactorX, 1f);
		o1n.transform.RotateAroundLocal(new Vector3(0,  1,0), -3.15f);
		// The number quad starts on the xTwo cell until playAnimations picks another.
		o1n.GetComponent<MeshFilter>().mesh.uv = xTwo;
		o1n.renderer.material.mainTexture = Resources.Load("bonusbrojevi") as Texture;
		o1n.renderer.material.mainTexture.wrapMode = TextureWrapMode.Repeat;
		
		x1n = (GameObject)Instantiate(staticvars.o);
		x1n.transform.renderer.material.color = alb;
		x1n.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");		
		x1n.transform.position = xStart;
		x1n.transform.localScale = new Vector3(128f * staticvars.scaleFactorX, 128f * staticvars.scaleFactorX, 1f);
		x1n.transform.RotateAroundLocal(new Vector3(0,  1,0), -3.15f);
		x1n.GetComponent<MeshFilter>().mesh.uv = xMap;
		x1n.renderer.material.mainTexture = Resources.Load("bonusbrojevi") as Texture;
		x1n.renderer.material.mainTexture.wrapMode = TextureWrapMode.Repeat;
	}
	
	/// <summary>
	/// Outside arcade mode, or before the tutorial is played, nothing changes; a number outside 2–7
	/// keeps the current cell but still starts the animation.
	/// </summary>
	public static void playAnimations(int number) {
		if (staticvars.gameMode != "arcade" ||
			!staticvars.tutorialPlayed()) {
			return;
		}
		
		if (number == 2) {
			o1n.GetComponent<MeshFilter>().mesh.uv = xTwo;
		}
		
		if (number == 3) {
			o1n.GetComponent<MeshFilter>().mesh.uv = xThree;
		}
				
		if (number == 4) {
			o1n.GetComponent<MeshFilter>().mesh.uv = xFour;
		}
		
		if (number == 5) {
			o1n.GetComponent<MeshFilter>().mesh.uv = xFive;
		}
		
		if (number == 6) {
			o1n.GetComponent<MeshFilter>().mesh.uv = xSix;
		}
		
		if (number == 7) {
			o1n.GetComponent<MeshFilter>().mesh.uv = xSeven;
		}
		
		bonusTarget = bonusAnimation;
		numberTarget = numberAnimation;
		xTarget = xAnim;
		slot1Used = true;
		
		print("play bonus animation");
	}
	
	/// <summary>
	/// Each call moves every quad 20% of its remaining distance, so a gap of 100 becomes 80, then
	/// 64, and only the label quad's distance decides when the phase ends.
	/// </summary>
	public static void playBonus() {
		if (slot1Used) {
			o.transform.position = Vector3.Lerp(o.transform.position, bonusTarget, .2f);
			o1n.transform.position = Vector3.Lerp(o1n.transform.position, numberTarget, .2f);
			x1n.transform.position = Vector3.Lerp(x1n.transform.position, xTarget, .2f);
			
			if (Vector3.Distance(o.transform.position, bonusTarget) < .2f) {
				o.transform.position = bonusTarget;
				o1n.transform.position = numberTarget;
				
				// The first arrival sends the label to numberStart and the number to bonusStart,
				// so they cross; the third quad rises back to xStart.
				if (bonusTarget == bonusAnimation) {
					bonusTarget = numberStart;
					numberTarget = bonusStart;
					xTarget = xStart;
				} else if (bonusTarget == numberStart) {
					slot1Used = false;
					o.transform.position = bonusTarget;
					o1n.transform.position = numberTarget;
					x1n.transform.position = xStart;
					print("bonus animation done");
				}
			}
		}
	}
	
	public static void playSlot1() {
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
