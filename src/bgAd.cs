/*
 * Places one dimmed background square per instance: the constructor clones a template, sizes it
 * from the horizontal scale factor, sets a random x near the screen bottom and picks one of three
 * textures.
 */
using UnityEngine;


public class bgAd
{
	public GameObject o;
	Vector2[] strechedTexture = {
		
		new Vector2(1,     0),
		new Vector2(1,     .999f),
		new Vector2(0,     0),
		
		new Vector2(0,     0),
		new Vector2(1,     .999f),
		new Vector2(0,     .999f)
	};
	
	public bgAd() {
		o = (GameObject)GameObject.Instantiate(staticvars.o);

		float s = 512 * staticvars.scaleFactorX;
		
		// Keeps the square inside the screen width: width 1024 with s 512 gives x_range 256, so
		// the centre x stays between about -256 and 256.
		int x_range = (int)(Screen.width/2 - (s)/2);
		float x = (staticvars.d.Next(-x_range, x_range));
		o.transform.position = new Vector3(x, -Screen.height/2 + ((Screen.height * .24f) + s/2), 255);
		o.GetComponent<MeshFilter>().mesh.uv = strechedTexture;
		o.transform.localScale = new Vector3(s, s, 1);
		
		string[] t = {"bg_castlel1024x1024", "bg_mushrooms1024x1024", "bg_tree1024x1024"};
		Texture tex = (Texture)Resources.Load(t[staticvars.d.Next(3)]);

		o.renderer.material.mainTexture = tex;
		o.transform.RotateAroundLocal(new Vector3(0.0f,1f,0.0f), -3.15f);

		Color color = new Color(.45f, .45f, .45f, 1.0f);
		o.transform.renderer.material.color = color;
	}
}
