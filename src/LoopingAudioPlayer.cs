/*
 * Waits LoopInterval seconds, then restarts the clip with looping on every LoopInterval until
 * LoopDuration total seconds pass; after that looping is switched off, so the clip plays to its
 * end and stops.
 */
using UnityEngine;

[ RequireComponent( typeof(AudioSource) ) ]

public class LoopingAudioPlayer : MonoBehaviour
{
	AudioSource  audioSource;
	public  AudioClip audioClip;

	public float LoopInterval;
	public float LoopDuration;
	float time;
	float total;
	
	
	// Use this for initialization
	void Start()
	{
		time = LoopInterval;
		
		audioSource = gameObject.GetComponent<AudioSource>();
		audioSource.clip = audioClip;
		
	}
	
	// Update is called once per frame
	void Update()
	{
		time -= Time.deltaTime;
		total += Time.deltaTime;
		 
			if (total < LoopDuration) {
				if (0f >= time) {
					audioSource.Play ();
					audioSource.loop = true;
 					time = LoopInterval;
 				}
			} else {
				audioSource.loop = false;
			}
		 
	}
}
