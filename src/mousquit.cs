/*
 * Quits the application when a mouse press started on this object is released.
 */
using System;
using UnityEngine;

[Serializable]
public class mousquit : MonoBehaviour
{

	public virtual void OnMouseUp() {
		Application.Quit();
	}

	public virtual void Main() {
	}
}
