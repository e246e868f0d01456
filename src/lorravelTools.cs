/*
 * Stateless helpers apart from Unity's shared Random. Each position or scale setter rebuilds a
 * whole Vector3 with one axis replaced, because the components of a transform's vector can't be
 * assigned one at a time. The move and Transform forms work in world space through those setters.
 * Tweens build an iTween hash and map a short ease name through getEase. The three shuffles all
 * share one generic in-place shuffle.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Shared helpers of the game's scripts: random numbers, moving, scaling and rotating objects by
/// one axis, tweens through iTween, colliders, the network check and list shuffles.
/// </summary>
public static class lorravelTools {

	// Both ends are included: randomInt(1,3) gives 1, 2 or 3.
	public static int randomInt(int min, int max){
		// The int overload of Random.Range excludes its upper bound, hence max + 1.
		return Random.Range(min, max + 1);
	}

	public static float randomDecimal(float min, float max){
		// The float overload includes both ends, so no adjustment is needed.
		return Random.Range(min, max);
	}

	#region position
	public static void setGameObjectX(GameObject gmObj, float x, bool isLocal = false){
		// isLocal chooses the parent's space; otherwise the world position is set.
		if(isLocal){
			gmObj.transform.localPosition = new Vector3(x, gmObj.transform.localPosition.y, gmObj.transform.localPosition.z);
		}else{
			gmObj.transform.position = new Vector3(x, gmObj.transform.position.y, gmObj.transform.position.z);
		}
	}

	public static void setGameObjectY(GameObject gmObj, float y, bool isLocal = false){
		if(isLocal){
			gmObj.transform.localPosition = new Vector3(gmObj.transform.localPosition.x, y, gmObj.transform.localPosition.z);
		}else{
			gmObj.transform.position = new Vector3(gmObj.transform.position.x, y, gmObj.transform.position.z);
		}
	}

	public static void setGameObjectXY(GameObject gmObj, float x, float y, bool isLocal = false){
		setGameObjectX(gmObj, x, isLocal);
		setGameObjectY(gmObj, y, isLocal);
	}

	/// <summary>
	/// Always in world space: an object at world x 5 moved by 2 lands at world x 7, whatever its
	/// parent.
	/// </summary>
	public static void moveGameObjectX(GameObject gmObj, float x){
		setGameObjectX(gmObj, gmObj.transform.position.x + x);
	}

	public static void moveGameObjectY(GameObject gmObj, float y){
		setGameObjectY(gmObj, gmObj.transform.position.y + y);
	}

	/// <summary>
	/// The Transform forms never pass isLocal, so they always set the world position.
	/// </summary>
	public static void setTransformX(Transform myTransform, float x){
		setGameObjectX(myTransform.gameObject, x);
	}

	public static void setTransformY(Transform myTransform, float y){
		setGameObjectY(myTransform.gameObject, y);
	}

	public static void moveTransformY(Transform myTransform, float y){
		moveGameObjectY(myTransform.gameObject, y);
	}

	// The follower closes the given share of its distance to the target on each call.
	public static void followGameObject2d(Transform follower, Transform target, float speed){
		// With speed 0.1, a follower at x 0 and a target at x 10 moves to 1, then 1.9, then 2.71,
		// and speed 1 jumps onto the target. The Vector2 converts with z set to 0.
		follower.position = new Vector2(follower.position.x + (target.position.x - follower.position.x) * speed,
			follower.position.y + (target.position.y - follower.position.y) * speed);
	}
	#endregion

	#region scale and rotation
	public static void setScaleX(GameObject gmObj, float x){
		gmObj.transform.localScale = new Vector3(x, gmObj.transform.localScale.y, gmObj.transform.localScale.z);
	}

	public static void setScaleY(GameObject gmObj, float y){
		gmObj.transform.localScale = new Vector3(gmObj.transform.localScale.x, y, gmObj.transform.localScale.z);
	}

	public static void setScaleXY(GameObject gmObj, float x, float y){
		setScaleX(gmObj, x);
		setScaleY(gmObj, y);
	}

	public static void rotate2d(float angle, GameObject gmObj){
		// Replaces the whole rotation with a turn about z, so any earlier x or y rotation is lost.
		gmObj.transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle));
	}
	#endregion

	#region tweens
	// "circ", "expo" and "elastic" ease in or out; anything else is linear.
	static iTween.EaseType getEase(string easeType, bool isEaseOut){
		// getEase("expo", false) gives easeInExpo, and the default "none" gives linear.
		switch(easeType){
		case "circ":
			return isEaseOut ? iTween.EaseType.easeOutCirc : iTween.EaseType.easeInCirc;
		case "expo":
			return isEaseOut ? iTween.EaseType.easeOutExpo : iTween.EaseType.easeInExpo;
		case "elastic":
			return isEaseOut ? iTween.EaseType.easeOutElastic : iTween.EaseType.easeInElastic;
		}
		return iTween.EaseType.linear;
	}

	public static void tweenPosition(GameObject gmObj, float time, float x, float y, float delay = 0, string easeType = "none", bool isEaseOut = true, bool isLocal = false, string name = "none"){
		// delay 0 starts the move at once. When no name is given, the tween is named "none".
		iTween.MoveTo(gmObj, iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", getEase(easeType, isEaseOut), "islocal", isLocal, "name", name));
	}

	public static void tweenScale(GameObject gmObj, float time, float x, float y, float delay = 0, string easeType = "none", bool isEaseOut = true, string name = "none"){
		iTween.ScaleTo(gmObj, iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", getEase(easeType, isEaseOut), "name", name));
	}

	public static void fadeAlpha(GameObject gmObj, float time, float alpha, float delay){
		iTween.FadeTo(gmObj, iTween.Hash("alpha", alpha, "time", time, "delay", delay));
	}

	public static void fadeAlphaImage(GameObject gmObj, float time, float alpha){
		// With ignoreTimeScale false, the fade follows Time.timeScale. The object must carry an
		// Image.
		gmObj.GetComponent<Image>().CrossFadeAlpha(alpha, time, false);
	}
	#endregion

	// Turns the colliders of the object and all its children on or off.
	public static void disableEnableColliders2D(bool isEnable, GameObject gmObj){
		// Passing true includes inactive children, so colliders under hidden parts are switched
		// too.
		foreach(Collider2D col in gmObj.GetComponentsInChildren<Collider2D>(true)){
			col.enabled = isEnable;
		}
	}

	public static bool checkInternet(){
		// Only NotReachable counts as offline; either reachable kind counts as online.
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	public static string getMonth(){
		// The invariant culture gives the English month name, such as March, whatever the device
		// language.
		return System.DateTime.Now.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture);
	}

	#region shuffles
	public static void RandomizeIntArray(int[] arr){
		shuffle(arr);
	}

	public static void RandomizeIntArrayList(List<int> arr){
		shuffle(arr);
	}

	public static void RandomizeStringArrayList(List<string> arr){
		shuffle(arr);
	}

	// Fisher-Yates: every item stays, in a random order.
	static void shuffle<T>(IList<T> arr){
		// i runs down to 1, and r is drawn from 0 to i inclusive, so an item may stay in place.
		// Lists of 0 or 1 items are left unchanged.
		for(int i = arr.Count - 1; i > 0; i--){
			int r = Random.Range(0, i + 1);
			T temp = arr[i];
			arr[i] = arr[r];
			arr[r] = temp;
		}
	}
	#endregion
}
