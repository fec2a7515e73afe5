/*
 * Hides ezJoy when enabled; on disable, asks MianFaceUI to refresh the joystick.
 */
using UnityEngine;

public class EZTouchCtrl : MonoBehaviour {

	public GameObject ezJoy;

	private void OnEnable()
	{
		if(ezJoy)
		{
			ezJoy.SetActive(false);
		}
	}

	private void OnDisable()
	{
		MianFaceUI.instance_.UpdateJoyStick();
	}
}
