/*
 * Builds a line of text as one child quad per character under Root, picks each quad's texture and
 * width from sprite atlases, and anchors the string at the constructor's position. setText
 * rebuilds every quad and can play a per-digit animation on the digits that changed. setHintText,
 * setTextScale and the fade and blink methods only work on quads that setText has already made.
 * Movement happens through repeated calls to playMoveAnim, after one of the animate methods has
 * set targetPos and the animated flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class NumberText 
{
	
	public GameObject Root;
	/// <summary>
	/// One quad per character of the last setText input, in input order. This class destroys them
	/// on the next setText or clearText.
	/// </summary>
	List<GameObject> letters = new List<GameObject>();
	private string type;
	/// <summary>
	/// The anchor given to the constructor. setText always puts Root back here, so a move made
	/// through setPos or setX lasts only until the next setText.
	/// </summary>
	private Vector3 position;
	public bool playAnim = false;
	
	public bool enabled = true;
	
	/// <summary>
	/// Set by every animate method and cleared by playMoveAnim once the text reaches targetPos.
	/// </summary>
	public bool animated = false;
	/// <summary>
	/// When set, playMoveAnim calls disableText on arrival and then clears the flag.
	/// </summary>
	public bool markedForDisable = false;
	/// <summary>
	/// Only the value "default" picks the main text atlas; any other value picks the hint atlas.
	/// </summary>
	public string font = "default";
	/// <summary>
	/// Picks the glyph path in setText. "default" looks each character up in the atlas; any other
	/// value treats each character as a digit into the hint number UVs.
	/// </summary>
	public string defaultFont = "default";
	/// <summary>
	/// The last value given to setText, as a ten-digit zero-padded number; playAnim compares the
	/// new value against it digit by digit.
	/// </summary>
	public string Text  = "0000000000";
	public string tag = string.Empty;
	
  	/// <summary>
  	/// Six UV pairs, one per vertex of the letter mesh, mapping the full texture width and v from 0
  	/// to 0.995, so the top 0.5% of the glyph texture is not sampled.
  	/// </summary>
  	Vector2[] strechedTexture = new Vector2[] 
	{ 
		new Vector2(1 , 0), 
		new Vector2(1 , 0.995f), 
		new Vector2(0 , 0), 
		new Vector2(0 , 0), 
		new Vector2(1 , 0.995f), 
		new Vector2(0 , 0.995f) 
	};
	
	/// <summary>
	/// Destination for playMoveAnim; the animate methods overwrite it before each move.
	/// </summary>
	public Vector3 targetPos = new Vector3(500,100,-2);
	
	public NumberText(Vector3 pos)
	{
		// Root's mesh is cleared, so it draws nothing itself and serves only as the parent and
		// anchor of the letter quads.
		Root = (GameObject)Object.Instantiate(Resources.Load("Cube"));
		Root.GetComponent<MeshFilter>().mesh.Clear();
		Root.transform.position = pos;
		position = pos;
	}
	
	public void setText(string input)
	{
		// Layout is done with Root at the origin and at a fixed scale of 128. Assigning a parent
		// keeps an object's world pose, so the letters get offsets relative to that scale, and
		// restoring the saved scale afterwards resizes the whole string at once.
		Vector3 tmp_pos = position;
		Vector3 scale = new Vector3(Root.transform.localScale[0], Root.transform.localScale[1], Root.transform.localScale[2]);
		Root.transform.position = new Vector3(0,0,0);
		Root.transform.localScale = new Vector3(128,128,0.1f);
		Texture2D[] tmp_map;
		if(font == "default") tmp_map = SpriteAtlases.textSprite;
		else tmp_map = SpriteAtlases.hintTextSprite;
		
		
		float temp_count = 0;
		
		//delte old letters
		foreach(GameObject element in letters) Object.Destroy(element);
		letters.Clear();
		// Holds the previous character's width index. Its start value of 10 has no effect, because
		// the first character uses a fixed position.
		int lsat = 10;
		
		for(int i = 0; i < input.Length; i++)
		{
			
			GameObject letter = (GameObject)Object.Instantiate(staticvars.o);
		    letter.transform.renderer.material.color = Color.grey;
			
			//new text object
			letters.Add(letter);
			letter.transform.localScale = new Vector3(128,128, 1);
			
			Vector2[] result = strechedTexture;
			
			// Entry 10 is the fallback texture and width for a character not in
			// SpriteAtlases.chars. The hint path never changes index, so it uses this width for
			// every character.
			int index = 10;
			
			if(defaultFont == "default")
			{
				bool found = false;
				foreach(char c in SpriteAtlases.chars)
				{
					if(c == input[i])
					{
						found = true;
						// IndexOf gives the first matching position, so if chars holds a character
						// twice, the first entry's texture is always used.
						index = System.Array.IndexOf(SpriteAtlases.chars, c);
						letter.renderer.material.mainTexture = tmp_map[index];
						letter.renderer.material.mainTexture.mipMapBias = -1f;
						letter.renderer.material.mainTexture.wrapMode = TextureWrapMode.Clamp;
					}
				}
				if(!found) 
				{
					letter.renderer.material.mainTexture = tmp_map[10];
					letter.renderer.material.mainTexture.mipMapBias = -1f;
					letter.renderer.material.mainTexture.wrapMode = TextureWrapMode.Clamp;
				}
				letter.GetComponent<MeshFilter>().mesh.uv = result;
			}
			else
			{
				// Each character must be a digit from 0 to 9 here. int.Parse throws on anything
				// else, after the letter has already been added to letters.
				result = SpriteAtlases.hintNumbers[int.Parse(input[i].ToString())];
				letters[i].GetComponent<MeshFilter>().mesh.uv = result;
				letters[i].renderer.material.mainTexture = (Texture)Resources.Load("hintitems");
			}
			
			
			
			
			
			
			//calculate position
			if(i == 0) 
			{
				// The first letter starts at x = 70, and each next letter starts one
				// previous-character width (times 1.05) further right; temp_count sums every
				// width. Example with widths 40, 40, 40: positions 70, 112, 154 and temp_count
				// 126.
				letter.transform.position = new Vector3(70f,0,-0.1f);
				temp_count += SpriteAtlases.charAllight[index]*1.05f;
				
				
			}else{
				
				float length = letters[i-1].transform.position[0] + (SpriteAtlases.charAllight[lsat]*1.05f);
				
				letter.transform.position = new Vector3(length,0,-0.1f);
				temp_count += SpriteAtlases.charAllight[index]*1.05f;
			}
			
			lsat = index;
			
			
			
			letter.transform.RotateAroundLocal(new Vector3(0,1,0), -3.15f);
			letter.transform.parent = Root.transform;
			
		}
		
		
		// Shifts the string left by half its total width. With the example above the letters end
		// at 7, 49 and 91, so the string is offset from the anchor rather than centred on it.
		foreach(GameObject element in letters) element.transform.position -= new Vector3(temp_count/2,0,0);
		
		
		// Root was at the origin, so this puts it at the constructor's anchor; the letters, now
		// children, move with it.
		Root.transform.position += tmp_pos;
		Root.transform.localScale = scale;
		
		
		
		int number;
		
		// On a non-numeric input TryParse leaves number at 0, so Text becomes all zeros.
		int.TryParse(input, out number);
		
		// Example: "42" becomes "0000000042".
		input = number.ToString("0000000000");
		
		//count up
		if(playAnim)
		{
			
			int temp_removedLetters = 0;
			bool triggered = false;
			// The letters were built from the unpadded input, so each leading zero of the padded
			// value is counted and subtracted to map a padded digit position to its letter.
			// Example: old Text "0000000039", new "0000000042": eight leading zeros, then the
			// digits at positions 8 and 9 both differ, so letters[0] and letters[1] play "push
			// left".
			for(int i = 0; i < 10; i++)
			{
				if(input[i] != '0') triggered = true;
				if(triggered)
				{
					if(Text[i] != input[i]) letters[i-temp_removedLetters].animation.Play("push left");
				}
				else temp_removedLetters++;
			}
			
		}
		
		Text = input;
		
		 
	}
	
	public void clearText()
	{
		// Only the letters are destroyed; Root stays and can be refilled by setText.
		foreach(GameObject element in letters) Object.Destroy(element);
		letters.Clear();
	}
	
	public List<GameObject> getLetters()
	{
		// Returns the internal list itself, not a copy, so changes made by the caller affect this
		// text.
		return letters;
	}
	
	public void setScale(Vector3 scale)
	{
		Root.transform.localScale = scale;
	}
	
	/// <summary>
	/// Expects at least three letters already built by setText, and digit characters only. One
	/// digit shows entry 10, the digit, entry 10; two digits show entry 10 and then both digits;
	/// three or more show only the first three digits. Example: "7" gives entries 10, 7, 10.
	/// </summary>
	public void setHintText(string input)
	{
		
		//texture set
		Texture t = (Texture)Resources.Load("hintitems");
		
		Vector2[] result;
		
		if(input.Length == 1)
		{
			result = SpriteAtlases.hintNumbers[10];
			letters[0].GetComponent<MeshFilter>().mesh.uv = result;
			letters[0].renderer.material.mainTexture = t;
			
			result = SpriteAtlases.hintNumbers[int.Parse(input[0].ToString())];
			letters[1].GetComponent<MeshFilter>().mesh.uv = result;
			letters[1].renderer.material.mainTexture = t;
			
			result = SpriteAtlases.hintNumbers[10];
			letters[2].GetComponent<MeshFilter>().mesh.uv = result;
			letters[2].renderer.material.mainTexture = t;
			
		}
		else if(input.Length == 2)
		{
			result = SpriteAtlases.hintNumbers[10];
			letters[0].GetComponent<MeshFilter>().mesh.uv = result;
			letters[0].renderer.material.mainTexture = t;
			
			result = SpriteAtlases.hintNumbers[int.Parse(input[0].ToString())];
			letters[1].GetComponent<MeshFilter>().mesh.uv = result;
			letters[1].renderer.material.mainTexture = t;
			
			result = SpriteAtlases.hintNumbers[int.Parse(input[1].ToString())];
			letters[2].GetComponent<MeshFilter>().mesh.uv = result;
			letters[2].renderer.material.mainTexture = t;
		}
		else
		{
			for(int i = 0; i < 3; i++)
			{
				result = SpriteAtlases.hintNumbers[int.Parse(input[i].ToString())];
				letters[i].GetComponent<MeshFilter>().mesh.uv = result;
				letters[i].renderer.material.mainTexture = t;
			}
		}
		
	}
	
	/// <summary>
	/// Half of Root's scale on x; setTextCenter uses it as an offset.
	/// </summary>
	public float getScaleX()
	{
		return Root.transform.localScale[0]/2;
	}
	
	public float getScaleY()
	{
		return Root.transform.localScale[1]/2;
	}
	
	public float getX()
	{
		return Root.transform.position[0];
	}
	
	public float getY()
	{
		return Root.transform.position[1];
	}
	
	/// <summary>
	/// Sums the letters' own local x scales, not their spacing or Root's scale.
	/// </summary>
	public float getGlobalScaleX()
	{
		float x = 0;
		
		foreach(GameObject element in letters)
		x += element.transform.localScale[0];
		
		return x;
	}
	
	/// <summary>
	/// Tints Root's material only; the letters keep their own colour. clearHighlight restores the
	/// same grey that enableText uses.
	/// </summary>
	public void highlight()
	{
		Color highlighted = new Color(1, 1, 1, 1);
		
		Root.transform.renderer.material.color = highlighted;
	}
	
	public void clearHighlight()
	{
		Color defaultColor = new Color(0.45f, 0.45f, 0.45f, 1);
		
		Root.transform.renderer.material.color = defaultColor;
	}
	
	//animated positional changes
	public void playMoveAnim()
	{
		
		// Each call covers 10% of the remaining distance, so progress depends on how often it is
		// called, not on time. Example: from 300 units away the gap drops under 1 after 55 calls,
		// and then the text snaps to targetPos. The Lerp still runs after the snap and leaves the
		// position unchanged.
		if(Vector3.Distance(getPos(),targetPos) < 1)
		{
			setPos(targetPos);
			animated = false;
			
			if(markedForDisable) 
			{
				disableText();
				markedForDisable = false;
			}
			
			MonoBehaviour.print("done");
		}
		
		Root.transform.position = Vector3.Lerp(getPos(), targetPos, 0.1f);
		
	}
	
	public void setX(float x)
	{
		// Vector3 is a struct, so the position is copied, changed and assigned back.
		Vector3 pos = Root.transform.position;
		pos[0] = x;
		Root.transform.position = pos;
	}
	
	public void setY(float y)
	{
		Vector3 pos = Root.transform.position;
		pos[1] = y;
		Root.transform.position = pos;
	}
	
	public float getZ()
	{
		return Root.transform.position[2];
	}
	
	public void setPos(Vector3 pos)
	{
		Root.transform.position = pos;
	}
	
	public Vector3 getPos()
	{
		return Root.transform.position;
	}
	
	public void animate()
	{
		
		animated = true;
		// The text moves back to its current position, starting from (0, 2y, -1); for example,
		// from y = 100 it starts at (0, 200, -1).
		Vector3 source = new Vector3(0,getY()+getY(),-1);
		targetPos = getPos();
		setPos(source);
		
	}
	
	/// <summary>
	/// Jumps to from, then moves back to its current position.
	/// </summary>
	public void animate(Vector3 from)
	{
		
		animated = true;
		this.targetPos = getPos();
		setPos(from);
		
	}
	
	public void animateY()
	{
		
		animated = true;
		// Sets only the target; the text stays put until playMoveAnim is called. The offset is 300
		// times scaleFactorX even though it is on the y axis.
		targetPos = new Vector3(getX(),getY()+(300*staticvars.scaleFactorX),getZ());
		
	}
	
	public void animateNY()
	{
		
		animated = true;
		targetPos = new Vector3(getX(),getY()-(300*staticvars.scaleFactorX),getZ());
		
	}
	
	public void animateYandDisable()
	{
		// Same move as animateY, and the text is also hidden once playMoveAnim arrives.
		animated = true;
		markedForDisable = true;
		targetPos = new Vector3(getX(),getY()+(300*staticvars.scaleFactorX),getZ());
	}
	
	public void animateNYandDisable()
	{
		// Same move as animateNY, and the text is also hidden on arrival.
		animated = true;
		markedForDisable = true;
		targetPos = new Vector3(getX(),getY()-(300*staticvars.scaleFactorX),getZ());
	}
	
	public void setTextScale(float scale)
	{
		
		// Letters are placed in world space with Root at the origin, so restoring v carries them
		// to the same offsets around the anchor. Letters are spaced 7300*scale*scaleFactorX apart,
		// starting at -6500*scale*scaleFactorX. Example: scale 0.01 and factor 1 give x = -65, 8,
		// 81 and a letter scale of 0.73.
		Vector3 v = Root.transform.position;
		Root.transform.position = new Vector3(0,0,0);
		
		for(int i = 0; i < letters.Count; i++)
		{
			
			GameObject element = letters[i];
			
			element.transform.localScale = new Vector3(scale*73*staticvars.scaleFactorX, scale*73*staticvars.scaleFactorX, 1);
			element.transform.position = new Vector3(scale*(100)*((i*73)-65)*staticvars.scaleFactorX,0,element.transform.position[2]);
			
			element.transform.parent = Root.transform;
			
		}
		
		Root.transform.position = v;
		
	}
	
	public void enableText()
	{
		
		// The same grey as clearHighlight, applied to Root and every letter.
		Color c = new Color(0.45f, 0.45f, 0.45f, 1);
		
		Root.transform.renderer.material.color = c;
		
		foreach(GameObject element in letters) element.transform.renderer.material.color = c;
		
		enabled = true;
	}
	
	public void disableText()
	{
		
		// Fully transparent black hides the text while keeping every object alive; enabled records
		// the state.
		Color c = new Color(0f, 0f, 0f, 0f);
		
		Root.transform.renderer.material.color = c;
		
		foreach(GameObject element in letters) element.transform.renderer.material.color = c;
		
		enabled = false;
	}
	
	
	public void setTextCenter(Vector3 pos)
	{
		
		// Places Root half its x scale to the right of pos.
		Root.transform.position = new Vector3(pos[0]+getScaleX(),pos[1],pos[2]);
		
	}
	
	/// <summary>
	/// The fade target for playTextParticle; an exact match with it ends the effect.
	/// </summary>
	Color clearColor = new Color(0,0,0,0);
	
	public bool playParticle = true;
	
	/// <summary>
	/// Fade rate multiplier. It grows 5% per call and is never reset, so a later run of the effect
	/// starts faster.
	/// </summary>
	float blendSpeed = 1;
	
	public void playTextParticle()
	{
		
		if(playParticle)
		{	
			
			// Compounds on every call: after 20 calls blendSpeed is about 2.65.
			blendSpeed *= 1.05f;
			
			foreach(GameObject element in letters)
			{
				
				element.transform.renderer.material.color = Maths.lerpc(
																						element.transform.renderer.material.color, 
																						clearColor, 
																						blendSpeed * Time.deltaTime
																					);
				
				element.transform.localScale = new Vector3(element.transform.localScale[0]+0.015f, 
				                                            element.transform.localScale[1]+0.015f, 
				                                            element.transform.localScale[2]);
				
				element.transform.localPosition = new Vector3(element.transform.localPosition[0], 
				                                               element.transform.localPosition[1]+0.15f, 
				                                               element.transform.localPosition[2]);
				
				
				try
				{
					if(letters.Count > 0)
					{
						// Spreads the first two letters apart by 0.002 per letter per call,
						// because this runs inside the loop over letters. With a single letter,
						// letters[1] throws after letters[0] has moved, and the empty catch
						// absorbs it.
						letters[0].transform.localPosition = new Vector3(letters[0].transform.localPosition[0]-0.002f, 
						                                                  letters[0].transform.localPosition[1], 
						                                                  letters[0].transform.localPosition[2]);
						
						letters[1].transform.localPosition = new Vector3(letters[1].transform.localPosition[0]+0.002f, 
						                                                  letters[1].transform.localPosition[1], 
						                                                  letters[1].transform.localPosition[2]);
					}
				}
				catch{}
				
			}
			
			// Needs at least one letter; the effect ends only when the first letter's colour
			// reaches clearColor.
			if(letters[0].transform.renderer.material.color == clearColor)
			{
				
				playParticle = false;
				
			}
			
			
		}
		
		
	}
	
	/// <summary>
	/// Call counter for highLight, which blinks the letters by toggling their renderers. highlight,
	/// by contrast, tints Root.
	/// </summary>
	private int highlightCounter;
	
	public void highLight()
	{
		
		// The counter counts calls, but the thresholds scale with deltaTime. At 60 fps (deltaTime
		// about 0.0167) letters hide after about 7 calls and the cycle resets after 10. Between
		// thresholds the renderers keep their last state. The show check reads the counter before
		// this call is counted, so each cycle starts shown at any frame rate.
		if(highlightCounter < (60 * Time.deltaTime))
		{
			
			foreach(GameObject element in letters) element.renderer.enabled = true;
			
		}
		
		highlightCounter++;
		
		if(highlightCounter > (400 * Time.deltaTime))
		{
			
			foreach(GameObject element in letters) element.renderer.enabled = false;
			
		}
		
		if(highlightCounter > (600 * Time.deltaTime))
		{
			
			highlightCounter = 0;
			
		}
		
	}
	
	public GameObject getObject()
	{
		return Root;
	} 
	
	
}
