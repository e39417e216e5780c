/*
 * Start resets timeScale to 1 and the parent cam_Mover speed to 0.065; isPause zeroes both.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

    cam_Mover myCam;

	void Start () {

        myCam = GetComponentInParent<cam_Mover>();
        Time.timeScale = 1;
        myCam.speed = 0.065f;
	}

    public void isPause()
    {

        Time.timeScale = 0;
        myCam.speed = 0;

    }
}
