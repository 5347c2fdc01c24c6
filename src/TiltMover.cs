/*
 * Each frame this drives the object sideways by tilt: X becomes startX plus the device's x
 * acceleration scaled by depth past z = -10 and by Sensitivity, while Y returns to startY.
 */
using UnityEngine;

public class TiltMover : MonoBehaviour
{
	float Sensitivity;
	float startX, startY;
	float currentX, currentY, depth;
	Vector3 acceleration;

	public TiltMover() {
		Sensitivity = 0.055f;
	
	} 

	void Start()
	{
		startX = transform.position.x;
		startY = transform.position.y;
	
	}

	// Update is called once per frame
	void Update()
	{
		currentX = transform.position.x;
		currentY = transform.position.y;

		depth = transform.position.z + 10;

		acceleration = Input.acceleration;
		 
	
		transform.Translate (-currentX,-currentY, 0);
		// Snaps the tilt to steps of 1/25: 0.13 becomes 3.25, rounds to 3, and gives 0.12.
		float ax = acceleration.x * 25;
		ax = Mathf.Round(ax);

		ax = ax / 25f;
		
		float d = ax * depth * Sensitivity+ startX; 
		
		transform.Translate (d, startY, 0);
	}
}
