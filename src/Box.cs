using UnityEngine;

/// <summary>
/// One muzzy of the board: a body quad o with its eyes, mouth and hint arrow as children. tIndex
/// is the colour, 0 for an empty cell, named by staticvars.texturesList. Bodies and eyes come from
/// muzzyBodiesTexture (bodies in cells 0 to 6, eye frames from cell 8), mouths and arrows from
/// muzzyMouthsTexture.
/// </summary>
public class Box
{
	public GameObject o;
	public GameObject eay;
	public GameObject mouth;
	GameObject arrow;
	public int tIndex;
	public int[] hintDirection;
	public float defaultScale = 100 * staticvars.scaleFactorX;
	public bool markForRemove = false;
	
	Vector3 targetPos;
	float tempX;
	string anim = "default";
	int frame;
	
	/// <summary>
	/// index is the cell the box is made for; the box is placed at (x, y, 0), defaultScale wide.
	/// </summary>
	public Box(float x, float y, int index)
	{
		o = part(staticvars.muzzyBodiesTexture, maps.cell(0));
		eay = part(staticvars.muzzyBodiesTexture, maps.cell(8));
		mouth = part(staticvars.muzzyMouthsTexture, maps.cell(0));
		arrow = part(staticvars.muzzyMouthsTexture, maps.cell(4));
		eay.transform.parent = mouth.transform.parent = arrow.transform.parent = o.transform;
		arrow.renderer.enabled = false;
		o.transform.position = new Vector3(x, y, 0);
		o.transform.RotateAroundLocal(new Vector3(0, 1, 0), -3.15f);
		setDefaultScale();
	}
	
	GameObject part(Texture t, Vector2[] uv)
	{
		GameObject g = (GameObject)Object.Instantiate(staticvars.o);
		g.renderer.material.mainTexture = t;
		g.GetComponent<MeshFilter>().mesh.uv = uv;
		return g;
	}
	
	/// <summary>
	/// An empty box (0) shows nothing.
	/// </summary>
	public void setTexture(int t)
	{
		tIndex = t;
		o.GetComponent<MeshFilter>().mesh.uv = maps.cell(t);
		o.renderer.enabled = eay.renderer.enabled = mouth.renderer.enabled = t != 0;
	}
	
	public void setTexture(string name)
	{
		setTexture(System.Array.IndexOf(staticvars.texturesList, name));
	}
	
	public string getTextureName() { return staticvars.texturesList[tIndex]; }
	
	public int getTextureIndex() { return tIndex; }
	
	public void setEayFrame(int f)
	{
		eay.GetComponent<MeshFilter>().mesh.uv = maps.cell(8 + f);
	}
	
	public GameObject getObject() { return o; }
	
	public Vector3 getPos() { return o.transform.position; }
	
	public float getX() { return o.transform.position[0]; }
	
	public float getY() { return o.transform.position[1]; }
	
	public float getZ() { return o.transform.position[2]; }
	
	public void setZ(float z) { o.transform.position = new Vector3(getX(), getY(), z); }
	
	/// <summary>
	/// Half extents, as staticvars.inRect reads them.
	/// </summary>
	public float getScaleX() { return o.transform.lossyScale[0] / 2; }
	
	public float getScaleY() { return o.transform.lossyScale[1] / 2; }
	
	public void setDefaultScale() { o.transform.localScale = new Vector3(defaultScale, defaultScale, 1); }
	
	public void setColor(Color c)
	{
		o.renderer.material.color = eay.renderer.material.color = mouth.renderer.material.color = c;
	}
	
	public Color getColor() { return o.renderer.material.color; }
	
	/// <summary>
	/// getAnim gives the clip until it has played, 20 frames of updateAnim, then "default".
	/// </summary>
	public void playAnim(string a)
	{
		anim = a;
		frame = 0;
		o.animation.Play(a);
	}
	
	public string getAnim() { return anim; }
	
	public void updateAnim()
	{
		if(++frame > 20) anim = "default";
	}
	
	/// <summary>
	/// The tutorial muzzy talks: its mouth runs through four frames.
	/// </summary>
	public void playTutorial()
	{
		mouth.GetComponent<MeshFilter>().mesh.uv = maps.cell(frame++ / 5 % 4);
	}
	
	public void showLeftArrow() { showArrow(4); }
	
	public void showRightArrow() { showArrow(5); }
	
	void showArrow(int c)
	{
		arrow.GetComponent<MeshFilter>().mesh.uv = maps.cell(c);
		arrow.renderer.enabled = true;
	}
	
	public void hideArrows() { arrow.renderer.enabled = false; }
	
	/// <summary>
	/// The caller adds the box to gameplay.updateList; update, once a frame, halves the way to pos
	/// and on arrival (within one unit) puts the box on pos and takes it out of the list. dir and
	/// swap (which of the two boxes, and whether both are filled) change nothing here.
	/// </summary>
	public void setTargetPos(Vector3 pos, int dir, bool swap)
	{
		targetPos = pos;
	}
	
	public void update()
	{
		o.transform.position = Vector3.Lerp(getPos(), targetPos, .5f);
		if(Vector3.Distance(getPos(), targetPos) < 1)
		{
			o.transform.position = targetPos;
			gameplay.updateList.Remove(this);
		}
	}
	
	public bool isMoving() { return gameplay.updateList.Contains(this); }
	
	/// <summary>
	/// Parks the box at x -2000 (gameplay's shadows skip that x) and keeps its x for backFromTempX,
	/// which puts it straight back, and a fall that started while parked with it. Only x changes.
	/// </summary>
	public void setOnTempX()
	{
		tempX = getX();
		o.transform.position = new Vector3(-2000, getY(), getZ());
	}
	
	public void backFromTempX()
	{
		o.transform.position = new Vector3(tempX, getY(), getZ());
		targetPos.x = tempX;
	}
	
	/// <summary>
	/// For a copy of a breaking box: updateParticle grows it for 10 frames, then destroys it and
	/// sets markForRemove, and gameplay drops it from SpriteAtlases.particles.
	/// </summary>
	public void activateParticle()
	{
		SpriteAtlases.particles.Add(this);
	}
	
	public void updateParticle()
	{
		o.transform.localScale = o.transform.localScale * 1.05f;
		if(++frame > 10)
		{
			Object.Destroy(o);
			markForRemove = true;
		}
	}
}
