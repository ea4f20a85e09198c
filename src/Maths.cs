/*
 * Linear interpolation for vectors and colours; percent is not clamped, so values outside 0–1
 * extrapolate.
 */
using UnityEngine;

public class Maths : MonoBehaviour {

	public static Vector3 Lerp(Vector3 start, Vector3 end, float percent){
		return (start + percent * (end - start));
	}
	public static Color lerpc(Color start, Color end, float percent){
		return (start + percent * (end - start));
	}

}
