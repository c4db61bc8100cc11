/*
 * Drives a weapon's shot effect, sound and aim pose. The owner fires from the mouse and signals
 * firing by setting serial's rotation to 90° on x while shooting. Other clients read that angle
 * and play the same timed shots.
 */
using UnityEngine;
public class connectplayertirs : MonoBehaviour
{
	public GameObject tir;
	public float comptes = 0;
	public int coups = 0;
	public bool actif;
	public bool pos;
	public AudioSource audio;
	public GameObject pos1;
	public GameObject pos2;
	public float youyouchou1 = 0.2f;
	public PhotonView nView;
	public GameObject serial;
	public float youchou;
	
	void Start()
	{
		tir.SetActive(false);
	}
	
	void Update()
	{
		if(nView.isMine)
		{
			// Holding the right button shows pos2 and hides pos1, and releasing it swaps them
			// back.
			if(Input.GetMouseButtonDown(1))
			{
				pos = true;
			}
			if(Input.GetMouseButtonUp(1))
			{
				pos = false;
			}
			
			if (pos == false)
			{
				pos1.SetActive(true);
				pos2.SetActive(false);
			}
			else
			{
				pos1.SetActive(false);
				pos2.SetActive(true);
			}
			
			if(Input.GetMouseButtonDown(0))
			{
				comptes = 0;
				tir.SetActive(true);
				audio.Play();
				coups = coups +1;
				actif = true;
			}
			if(Input.GetMouseButtonUp(0))
			{
				actif = false;
			}
			// While the left button is held, a shot repeats each time comptes passes youyouchou1.
			// With 0.2 s this gives roughly five shots a second after the one fired on press.
			if (actif == true)
			{
				comptes = comptes + Time.deltaTime;
				if (comptes > youyouchou1)
				{
					comptes = 0;
					tir.SetActive(true);
					audio.Play();
					coups = coups +1;
				}
			}
			else
			{
				tir.SetActive(false);
			}
			
			
			
			if (actif == true)
			{
				serial.transform.eulerAngles = new Vector3(90, 90,90);
			}
			else
			{
				serial.transform.eulerAngles = new Vector3(0, 0,0);
			}
		}
		else
		{
			// Remote copies fire only while serial's x angle reads exactly 90, the value the
			// owning client sets while firing.
			youchou = serial.transform.eulerAngles.x;
			if(youchou == 90)
			{
				comptes = comptes + Time.deltaTime;
				if (comptes > youyouchou1)
				{
					comptes = 0;
					tir.SetActive(true);
					audio.Play();
					coups = coups +1;
				}
			}
			else
			{
				tir.SetActive(false);
			}
		}
	}
}
