/*
 * Drives one flying saucer sprite with a child light beam. The saucer glides toward a first target
 * while flipping between two texture frames. Near that target it plays its animation, switches to
 * a drop sound and falls to grassY. The constructor builds both objects and starts a looping
 * sound; playUfoAnimation advances the motion by one step per call.
 */
using UnityEngine;

public class UfoController
{
	
	GameObject o;
	GameObject projector;
	
	int ufoFrame;
	int ufoAnimFrame;
	
	bool animPlayed = false;
	
	/// <summary>
	/// Shared by every instance; each new controller replaces it with its own source.
	/// </summary>
	public static AudioSource audioSource;
	
	/// <summary>
	/// Two animation frames: the upper and lower halves of the saucer texture, six UV pairs each.
	/// </summary>
	Vector2[][] ufoTexture = new Vector2[][]
	{
		new Vector2[]{new Vector2(0.999f,0.5f) , new Vector2( 0.999f,0.999f) , new Vector2( 0 ,0.5f ) , new Vector2( 0,0.5f) , new Vector2(0.999f,0.999f) , new Vector2 ( 0,0.999f )},
		new Vector2[]{new Vector2(0.999f,0) , new Vector2( 0.999f,0.5f) , new Vector2( 0 ,0 ) , new Vector2( 0,0 ) , new Vector2(0.999f,0.5f) , new Vector2 ( 0,0.5f )}
	};
	
	Vector2[] strechedTexture = new Vector2[]
	{
		new Vector2(1,0) , new Vector2( 1,0.999f) , new Vector2( 0, 0) , new Vector2( 0, 0) , new Vector2(1,0.999f) , new Vector2 ( 0,0.999f )
	};
	
	Vector3 targetPos = new Vector3(-100, Screen.width/2.1f, 10);
	
	/// <summary>
	/// The final height: half the screen below centre plus 128 scaled units.
	/// </summary>
	float grassY = -Screen.height/2 + (128)*staticvars.scaleFactorX;
	
	/// <summary>
	/// Fraction of the remaining distance covered per call; it is multiplied by 4.5, to 0.1125,
	/// once the drop starts.
	/// </summary>
	float speed = (1/40f);
	
	public UfoController()
	{
		
		Vector3 pos = new Vector3(1200*staticvars.scaleFactorX, 390*staticvars.scaleFactorY, 10);
		
		o = (GameObject)Object.Instantiate(staticvars.o);
		Color grey = new Color(0.45f, 0.45f, 0.45f, 1);
		o.transform.renderer.material.color = grey;
		
		o.renderer.material.mainTexture = (Texture)Resources.Load("menuitems");
		o.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");
		o.transform.position = new Vector3(0,0,-1);
		
		// Beam length is the span from -350 to 390 scaled units. With both factors at 1 it is 740,
		// so the beam is centred 370 below the body. The beam is parented before the body is
		// moved, rotated and scaled, so it follows all three.
		float length = Vector2.Distance(new Vector2(0,-350*staticvars.scaleFactorX), new Vector2(0,390*staticvars.scaleFactorY));
		projector = (GameObject)Object.Instantiate(staticvars.o);
		projector.transform.position = new Vector3(0, -length/2, -10);
		projector.GetComponent<MeshFilter>().mesh.uv = strechedTexture;
		projector.transform.localScale = new Vector3(128*staticvars.scaleFactorX/2, 768*staticvars.scaleFactorY, 100);
		projector.renderer.material.mainTexture = (Texture)Resources.Load("rayoflight");
		projector.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");
		projector.transform.renderer.material.color = grey;
		
		projector.transform.parent = o.transform;
		
		o.transform.position = pos;
		o.transform.RotateAroundLocal(new Vector3(0,1,0), -3.15f);
		o.GetComponent<MeshFilter>().mesh.uv = ufoTexture[0];
		o.transform.localScale = new Vector3(512*staticvars.scaleFactorX,256*staticvars.scaleFactorX,1);//compensate
		o.renderer.material.mainTexture = (Texture)Resources.Load("ufo");
		
		audioSource = (AudioSource)o.gameObject.AddComponent("AudioSource");
		audioSource.clip = (AudioClip)Resources.Load("sounds/ufo");
		audioSource.loop = true;
		audioSource.volume = staticvars.getSFXVolume();
		audioSource.Play();
		
	}
	
	
	
	public void playUfoAnimation()
	{
		
		// The grassY and animPlayed checks keep this from firing again once the drop has begun.
		if(Vector3.Distance(o.transform.position, targetPos) < 30 && targetPos[1] != grassY && !animPlayed)
		{
			
			o.animation.Play();
			animPlayed = true;
			speed *= 4.5f;
			
			audioSource.clip =  (AudioClip)Resources.Load("sounds/drop_muzzy");
			audioSource.loop = false;
			audioSource.Play();
			
		}
		
		// Can fire in the same call as the block above if the saucer is already within 10.
		if(Vector3.Distance(o.transform.position, targetPos) < 10 && animPlayed)
		{
			
			targetPos = new Vector3(-100, grassY, 10);
			
		}
		
		o.transform.position = Vector3.Lerp(o.transform.position, targetPos, speed);
		
		
		if(!animPlayed)
		{
			
			ufoAnimFrame++;

            // Counts calls against a frame-time threshold. At 60 fps the limit is about 0.83, so
            // the frame flips on every call; at 30 fps it is about 1.67, so it flips on every
            // second call.
            if (ufoAnimFrame > (50 * Time.deltaTime))
            {
                ufoAnimFrame = 0;

                if (ufoFrame == 0)
                {
                    o.GetComponent<MeshFilter>().mesh.uv = ufoTexture[1];
                    ufoFrame = 1;
                }
                else
                {
                    o.GetComponent<MeshFilter>().mesh.uv = ufoTexture[0];
                    ufoFrame = 0;
                }
            }
			
		}
		
	}
	
}
