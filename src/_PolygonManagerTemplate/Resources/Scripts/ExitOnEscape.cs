/*
 * Keeps the screen from sleeping, and when Escape is pressed calls
 * appnextAndroid.showPopupInActivity and then quits.
 */
using UnityEngine;
using System;

[Serializable]
public class ExitOnEscape : MonoBehaviour
{
	
	public virtual void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
        {
			appnextAndroid.showPopupInActivity("YOUR_APPNEXT_PLACEMENT_ID");
            Application.Quit();
        }
	}
	
	public virtual void  Main () {
	}
}
