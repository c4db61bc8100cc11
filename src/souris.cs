/*
 * Makes the mouse cursor visible again on every frame.
 */
using UnityEngine;

public class souris : MonoBehaviour
{
	void Update()
	{
		Cursor.visible = true;
	}
}
