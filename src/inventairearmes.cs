/*
 * Shows exactly one of four weapon objects, chosen by two flags. The owner sets the flags from
 * number keys 0 to 3, on the top row or the keypad, and writes 90° or 0° to the x rotation of
 * serial1 and serial2. Other clients read those angles back into the flags, so every copy picks
 * the same weapon.
 */
using UnityEngine;

public class inventairearmes : MonoBehaviour 
{
	public GameObject arm1;
	public GameObject arm2;
	public GameObject arm3;
	public GameObject arm4;
	public PhotonView nView;
	public GameObject serial1;
	public GameObject serial2;
	public bool val1;
	public bool val2;
	public float youchou1;
	public float youchou2;
	
	/// <summary>
	/// Starts with arm1 shown and both flags clear, the same state that key 0 selects.
	/// </summary>
	void Start()
	{
		arm1.SetActive(true);
		arm2.SetActive(false);
		arm3.SetActive(false);
		arm4.SetActive(false);
		val1 = false;
		val2 = false;
	}
	
	void Update()
	{
		if(nView.isMine)
		{
			// The keys set the flag pair like a two-bit number: 0 sets neither flag, 1 sets val1,
			// 2 sets val2, and 3 sets both.
			if(Input.GetKeyDown (KeyCode.Alpha0))
			{
				val1 = false;
				val2 = false;
			}	
			if(Input.GetKeyDown (KeyCode.Keypad0))
			{	
				val1 = false;
				val2 = false;
			}	
			if(Input.GetKeyDown (KeyCode.Alpha1))
			{
				val1 = true;
				val2 = false;
			}	
			if(Input.GetKeyDown (KeyCode.Keypad1))
			{
				val1 = true;
				val2 = false;
			}	
			if(Input.GetKeyDown (KeyCode.Alpha2))
			{
				val1 = false;
				val2 = true;
			}	
			if(Input.GetKeyDown (KeyCode.Keypad2))
			{
				val1 = false;
				val2 = true;
			}	
			if(Input.GetKeyDown (KeyCode.Alpha3))
			{
				val1 = true;
				val2 = true;
			}
			if(Input.GetKeyDown (KeyCode.Keypad3))
			{
				val1 = true;
				val2 = true;
			}
			if (val1 == true)
			{
				serial1.transform.eulerAngles = new Vector3(90, 90,90);
			}
			else
			{
				serial1.transform.eulerAngles = new Vector3(0, 0,0);
			}
			if (val2 == true)
			{
				serial2.transform.eulerAngles = new Vector3(90, 90,90);
			}
			else
			{
				serial2.transform.eulerAngles = new Vector3(0, 0,0);
			}
		}else
		{
			// A flag counts as set only when the angle reads exactly 90; any other reading clears
			// it.
			youchou1 = serial1.transform.eulerAngles.x;
			youchou2 = serial2.transform.eulerAngles.x;
			if(youchou1 == 90)
			{
				val1 = true;
			}
			else
			{
				val1 = false;
			}
			if(youchou2 == 90)
			{
				val2 = true;
			}
			else
			{
				val2 = false;
			}
		}
		// Flag pairs map to weapons as follows: false/false shows arm1, true/false shows arm2,
		// false/true shows arm3, true/true shows arm4. For example, key 2 sets only val2 and so
		// shows arm3.
		if (val1 == false && val2 == false) 
		{
			arm1.SetActive(true);
			arm2.SetActive(false);
			arm3.SetActive(false);
			arm4.SetActive(false);
		} else if (val1 == false && val2 == true) 
		{
			arm1.SetActive(false);
			arm2.SetActive(false);
			arm3.SetActive(true);
			arm4.SetActive(false);
		} else if (val1 == true && val2 == false) 
		{
			arm1.SetActive(false);
			arm2.SetActive(true);
			arm3.SetActive(false);
			arm4.SetActive(false);
		} else if (val1 == true && val2 == true) 
		{
			arm1.SetActive(false);
			arm2.SetActive(false);
			arm3.SetActive(false);
			arm4.SetActive(true);
		}
	}
}
