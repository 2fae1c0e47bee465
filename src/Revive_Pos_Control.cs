/*
 * Drags this object with the mouse while keeping its depth.
 */
using UnityEngine;

public class Revive_Pos_Control : MonoBehaviour {

	private Vector3 mousePos;
	private Vector3 offset;
	private void OnMouseDown()
	{
		mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mousePos.z = transform.position.z;
		// Storing the offset stops the object jumping to the cursor.
		offset = transform.position - mousePos;
	}
	private void OnMouseDrag()
	{
		mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mousePos.z = transform.position.z;
		transform.position = mousePos + offset;
	}
}
