/*
 * Builds a textured quad sign at a given position and switches among four messages by swapping the
 * texture sheet and UV map. The constructor clones a cube resource, replaces its mesh with two
 * triangles, applies a transparent shader and then calls setType. getType reads the UV array back
 * to name the message, and the getters report half-size and position.
 */
using UnityEngine;
using System;
using System.Linq;

public class billboard 
{
	private GameObject o;
	Vector3 p0 = new Vector3(-.5f, -.5f, 0);
	Vector3 p1 = new Vector3(-.5f, .5f, 0);
	Vector3 p2 = new Vector3(.5f, -.5f, 0);
	Vector3 p3 = new Vector3(.5f, .5f, 0);

	public  GameObject getObject() {
		return o;
	}
	
	public billboard ( Vector3 pos, string type ) {
		o = (GameObject)GameObject.Instantiate(Resources.Load("Cube"));
		
		// Two triangles that share p1 and p2; idx lists each triangle's vertices in reverse, which
		// sets the side the quad faces.
		Vector3[] vs = {p0,p1,p2,  p2,p1,p3};
		int[] idx = { 2,1,0,      5,4,3};
		
		o.GetComponent<MeshFilter>().mesh.Clear();
		o.GetComponent<MeshFilter>().mesh.vertices = vs;
		o.GetComponent<MeshFilter>().mesh.triangles = idx;
		o.GetComponent<MeshFilter>().mesh.RecalculateNormals();
		o.GetComponent<MeshFilter>().mesh.RecalculateBounds();
		o.GetComponent<MeshFilter>().mesh.Optimize();
		o.transform.renderer.material.color = Color.grey;

		o.renderer.material.mainTexture = (Texture)Resources.Load("billboard1");
		o.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");

		// An unrecognised type keeps the billboard1 texture with no UVs, since Clear removed them.
		setType(type);
		
		o.transform.RotateAroundLocal(new Vector3(0.0f,1f,0.0f), -3*(float)Math.PI);
		
		o.transform.localScale = new Vector3 (
			(staticvars.scaleFactorX * 512),
			(staticvars.scaleFactorX * 256), 
			1
			);
		
		o.transform.position = pos;
	}

	public void setType( string type ) {

		if(type == "wellDone") {
			o.GetComponent<MeshFilter>().mesh.uv = maps.wellDone;
			o.renderer.material.mainTexture = (Texture)Resources.Load("billboards1");
		}
		
		if(type == "tooManyMoves") {
			o.renderer.material.mainTexture = (Texture)Resources.Load("billboards2");
			o.GetComponent<MeshFilter>().mesh.uv = maps.tooManyMoves;
		}
		
		if(type == "tryAgain") {
			o.renderer.material.mainTexture = (Texture)Resources.Load("billboards2");
			o.GetComponent<MeshFilter>().mesh.uv = maps.tryAgain;
		}

		if(type == "noMoreTime") {
			o.renderer.material.mainTexture = (Texture)Resources.Load("billboards1");
			o.GetComponent<MeshFilter>().mesh.uv = maps.noMoreTime;
		}
	}
	
	/// <summary>
	/// Compares UVs element by element, so only wellDone and tooManyMoves are recognised; other
	/// maps return "none" unless they equal one of these.
	/// </summary>
	public string getType() {
		if(o.GetComponent<MeshFilter>().mesh.uv.SequenceEqual(maps.wellDone)) {
			return "wellDone";
		}
		if(o.GetComponent<MeshFilter>().mesh.uv.SequenceEqual(maps.tooManyMoves)) {
			return "tooManyMoves";
		}
		return "none";
	}
		
	/// <summary>
	/// Half the world scale, which is the half-width of the unit quad in world units.
	/// </summary>
	public float getScaleX() {
		return o.transform.lossyScale[0]/2;
	}
		
	public float getScaleY() {
		return o.transform.lossyScale[1]/2;
	}
	
	public float getX() {
		return o.transform.position[0];
	}
	
	public float getY() {
		return o.transform.position[1];
	}
}
