/*
 * Pressing the mouse on this object loads the scene named by chouchou.
 */
using System;
using UnityEngine;

[Serializable]
public class mousw : MonoBehaviour
{
	public string chouchou = string.Empty;

	public virtual void OnMouseDown() {
		Application.LoadLevel(chouchou);
	}

	public virtual void Main() {
	}
}
