using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A quad copied from staticvars.o: every button, panel, billboard, rope, cloud, bug and UFO.
/// getScaleX/getScaleY are half extents in world units.
/// </summary>
public class Button3d
{
	public GameObject o;
	public string tag;
	public bool enabled = true;
	public bool animated = false;
	public bool beenAnimated = false;
	public bool bilboardMoving = false;
	public Vector3 targetPos;
	public Vector3 targetScale;
	public Button3d volumeBar;
	public Vector2[] targetList;
	public bool flyAroundBool = true;

	public static bool SkipUfo = false;
	public bool flyOut = false;
	public bool clickable = true;
	public float ufoSpeed = 1f;
	public Button3d ray;

	int uv;
	float speed;
	int frame;
	Vector2[][] leptir;
	List<float> projection;
	int column = -1;

	// One kind a setUV id (50..117), a = 0: its texture and its size below.
	static string kinds = "aaaaaabcdeffffffffghfiijkkejjjjlmffhjjjnnnnnnnhijjjiiiiiopqffggnfhha";
	static int[] widths = {256, 32, 1024, 1024, 512, 64, 64, 512, 256, 256, 48, 32, 224, 512, 256, 64, 256};
	static int[] heights = {64, 768, 256, 512, 256, 64, 64, 512, 48, 64, 48, 32, 32, 256, 128, 768, 128};

	public Button3d(Vector3 pos)
	{
		o = (GameObject)Object.Instantiate(staticvars.o);
		o.transform.position = pos;
		targetPos = pos;
	}

	public Button3d(int id, Vector3 pos) : this(pos) { setUV(id); }

	public Button3d(Vector3 pos, int id) : this(pos) { setUV(id); }

	void map(int id)
	{
		o.GetComponent<MeshFilter>().mesh.uv = maps.uv(id % 8 / 8f, id / 8 % 8 / 8f, 0.125f, 0.125f);
	}

	public void setUV(int id)
	{
		uv = id;
		int k = kinds[id - 50] - 'a';
		Texture[] t = { staticvars.menuItems1024, staticvars.ropeTexture, null, staticvars.menuItems1024, staticvars.menuItems1024,
			staticvars.menuItemsTexture, staticvars.bugSetTexture, staticvars.menuItemsTex, staticvars.menuItemsTexture,
			staticvars.alfabetplusTexture, staticvars.alfabetplusTexture, staticvars.volumeBarTexture, staticvars.volumeBarTexture,
			staticvars.billboards1, staticvars.ufoTexture, staticvars.rayTexture, staticvars.cloudsTexture };
		o.renderer.material.mainTexture = k == 2 ? staticvars.getRandomGrass() : t[k];
		map(id);
		// A child keeps the size it had when it was attached.
		if (o.transform.parent == null)
		{
			o.transform.localScale = new Vector3(widths[k], heights[k], 1) * staticvars.scaleFactorX;
		}
	}

	public void highlightGameplay()
	{
		if (uv >= staticvars.MENU_OPTIONS_BUTTON && uv <= staticvars.HINT_BUTTON && uv % 2 == 0) map(uv + 1);
	}

	public void clearHighlightGameplay()
	{
		if (uv >= staticvars.MENU_OPTIONS_BUTTON && uv <= staticvars.HINT_BUTTON) map(uv);
	}

	public void setHelp1UV() { setUV(staticvars.HELP_PANEL1); }

	public void setHelp2UV() { setUV(staticvars.HELP_PANEL2); }

	public void setNextHelpArrowUV() { setUV(staticvars.ARROW_RIGHT); }

	void finale(Texture t)
	{
		setUV(staticvars.WELL_DONE);
		o.renderer.material.mainTexture = t;
	}

	public void arcadeFinishedBilboard1() { finale(staticvars.billboards2); }

	public void arcadeFinishedBilboard2() { finale(staticvars.billboards3); }

	public void arcadeFinishedBilboard3() { finale(staticvars.billboards4); }

	public GameObject getObject() { return o; }

	public Vector3 getPos() { return o.transform.position; }

	public void setPos(Vector3 p) { o.transform.position = p; }

	public Vector3 getLocalPos() { return o.transform.localPosition; }

	public void setLocalPos(Vector3 p) { o.transform.localPosition = p; }

	public float getX() { return getPos().x; }

	public float getY() { return getPos().y; }

	public float getZ() { return getPos().z; }

	public void setX(float x) { setPos(new Vector3(x, getY(), getZ())); }

	public void setY(float y) { setPos(new Vector3(getX(), y, getZ())); }

	public float getScaleX() { return o.transform.lossyScale.x / 2; }

	public float getScaleY() { return o.transform.lossyScale.y / 2; }

	public float getScaleZ() { return o.transform.lossyScale.z / 2; }

	public Vector3 getFullScale() { return o.transform.localScale; }

	public void setScale(Vector3 s) { o.transform.localScale = s; }

	public void setParent(GameObject p) { o.transform.parent = p.transform; }

	public void enableButton() { enabled = o.renderer.enabled = true; }

	public void disableButton() { enabled = o.renderer.enabled = false; }

	/// <summary>
	/// Puts the quad at from and slides it back to where it was; playMoveAnim does the frames.
	/// </summary>
	public void animate(Vector3 from)
	{
		targetPos = getPos();
		setPos(from);
		animated = true;
	}

	public void playMoveAnim()
	{
		setPos(Vector3.Lerp(getPos(), targetPos, 6 * Time.deltaTime));
		if (Vector3.Distance(getPos(), targetPos) < 1)
		{
			setPos(targetPos);
			animated = false;
			beenAnimated = true;
		}
	}

	/// <summary>
	/// v from 0 to 1: the knob (volumeBar) goes to that point of this bar's width.
	/// </summary>
	public void setVolume(float v)
	{
		volumeBar.setPos(new Vector3(getX() + getScaleX() * (2 * v - 1), getY(), volumeBar.getZ()));
	}

	public void mutePressed()
	{
		if (tag == "muteMusic") staticvars.muteMusicPressed();
		else staticvars.muteSfxPressed();
		setUV((tag == "muteMusic" ? staticvars.musicMuted() : staticvars.sfxMuted()) ? staticvars.MUTE_ON : staticvars.MUTE_OFF);
	}

	public void likeUsClicked() { staticvars.fbSelected(); }

	public void setCloudUV()
	{
		setUV(staticvars.CLOUD_1);
		o.GetComponent<MeshFilter>().mesh.uv = maps.uv(staticvars.d.Next(2) / 2f, staticvars.d.Next(2) / 2f, 0.5f, 0.5f);
		speed = staticvars.d.Next(10, 40) * staticvars.scaleFactorX;
	}

	public void reloadCloudPosition()
	{
		setLocalPos(new Vector3(-Screen.width / 2 - staticvars.d.Next(128, 640) * staticvars.scaleFactorX,
			staticvars.d.Next((int)(100 * staticvars.scaleFactorY), Screen.height / 2), getLocalPos().z));
	}

	public void doCloudyJobs()
	{
		setLocalPos(getLocalPos() + new Vector3(speed * Time.deltaTime, 0, 0));
		if (getLocalPos().x > Screen.width / 2 + getScaleX())
		{
			reloadCloudPosition();
		}
	}

	public void setLeptirUV()
	{
		setUV(staticvars.LEPTIR1);
		o.renderer.material.mainTexture = staticvars.wingsTexture;
		leptir = staticvars.getRandomLeptir();
	}

	public void fly()
	{
		if (leptir != null)
		{
			o.GetComponent<MeshFilter>().mesh.uv = leptir[frame++ / 3 % leptir.Length];
		}
		flyAround();
	}

	/// <summary>
	/// Eases toward targetPos; on arrival, while flyAroundBool, picks the next one from targetList
	/// (or anywhere on screen; the ladybug keeps to its line).
	/// </summary>
	public void flyAround()
	{
		if (flyAroundBool && Vector3.Distance(getPos(), targetPos) < 10)
		{
			Vector2 t = targetList != null ? targetList[staticvars.d.Next(targetList.Length)] :
				new Vector2(staticvars.d.Next(-Screen.width / 2, Screen.width / 2), uv == staticvars.LADYBUG ? getY() : staticvars.d.Next(-Screen.height / 2, Screen.height / 2));
			targetPos = new Vector3(t.x, t.y, getZ());
		}
		setPos(Vector3.Lerp(getPos(), targetPos, Time.deltaTime));
	}

	/// <summary>
	/// xs holds the x of each of the 7 columns; setupProjection starts the flight over them.
	/// </summary>
	public void setProjection(List<float> xs) { projection = xs; }

	public void setupProjection() { column = 0; }

	/// <summary>
	/// Every frame: flies over the columns left to right and brings back each column's parked
	/// boxes; after the last one the board is free (ufoFlying, and in puzzle gamePaused, cleared,
	/// flyOut set) and the UFO leaves to the right. SkipUfo brings the rest back at once.
	/// </summary>
	public void playUfo()
	{
		bool skip = SkipUfo;
		SkipUfo = false;
		if (column < 0) return;
		if (column == 7)
		{
			if (getX() < Screen.width) setX(getX() + 30 * ufoSpeed * staticvars.scaleFactorX);
			return;
		}
		setX(getX() + (projection[column] - getX()) * Mathf.Clamp01(6 * Time.deltaTime * ufoSpeed));
		while (column < 7 && (skip || System.Math.Abs(projection[column] - getX()) < 10 * staticvars.scaleFactorX))
		{
			for (int i = column; i < 49; i += 7)
			{
				staticvars.clickableObjects[i].backFromTempX();
			}
			column++;
		}
		if (column == 7)
		{
			gameplay.ufoFlying = false;
			flyOut = true;
			if (staticvars.gameMode == "puzzle") gameplay.instance.gamePaused = false;
		}
	}
}
