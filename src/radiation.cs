/*
 * Shows a radiation flash on enable, with the white overlay and icon starting visible and then
 * shrinking and fading. A global flag and a collider are switched off on a timetable derived from
 * timeOfDissapearance.
 */
using UnityEngine;

public class radiation : MonoBehaviour
{
	public GameObject white;
	public GameObject radiationIcon;
	public float timeOfDissapearance = 7;
	public GameObject myCollider;

	void Start () {
	
	}

	public void OnEnable()
	{
		lorravelTools.fadeAlpha (white, 0, 1, 0);
		lorravelTools.fadeAlpha (radiationIcon, 0, 0.55f, 0);

		myCollider.SetActive (true);
		
		lorravelTools.setScaleXY (radiationIcon , 1.285f,1.285f);
		Invoke ("fadeNow", 0.15f);
		// With the default of 7, the fade starts at 0.15 s, the flag clears at 4.25 s, the
		// collider turns off at 6 s and the object deactivates at 7.7 s.
		Invoke ("deactivate", (timeOfDissapearance + 0.7f));
		GameVars.instance.explotionRadiationIsOn = true;
		Invoke ("klengkleng", (timeOfDissapearance-2.75f));
		Invoke ("disableCollider", (timeOfDissapearance-1));
	}

	private void disableCollider()
	{
		myCollider.SetActive (false);
	}

	private void klengkleng(){
		GameVars.instance.explotionRadiationIsOn = false;
	}

	public void OnDisable()
	{
		CancelInvoke ("fadeNow");
		CancelInvoke ("deactivate");
	}

	private void deactivate()
	{
		gameObject.SetActive (false);
	}

	private void fadeNow()
	{
		lorravelTools.tweenScale (radiationIcon,timeOfDissapearance,0.77f,0.77f,0f,"none",true,"none");
		lorravelTools.fadeAlpha (radiationIcon, timeOfDissapearance,0.12f,0);
		// The white overlay fades over 1.2 times the icon's duration, 8.4 s with the default, so
		// it is still partly visible when deactivate runs at 7.7 s.
		lorravelTools.fadeAlpha (white, timeOfDissapearance*1.2f, 0, 0);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
