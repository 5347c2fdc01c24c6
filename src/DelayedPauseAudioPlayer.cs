using UnityEngine;

[ RequireComponent( typeof(AudioSource) ) ]

public class DelayedPauseAudioPlayer : MonoBehaviour
{
   
	AudioSource  audioSource;
	public  AudioClip audioClip;

	public float time;
	 
	// Use this for initialization
	void Start()
	{
		audioSource = gameObject.GetComponent<AudioSource>();
		audioSource.clip = audioClip;

		// Play starts at once; time is the delay in seconds before the pause.
		audioSource.Play ();
		
	}
	
	// Update is called once per frame
	void Update()
	{
		time -= Time.deltaTime;
	 
		 
		// Pause is called again every frame after the delay, so the sound stays paused even if
		// played from elsewhere.
		if (0f >= time) {
			audioSource.Pause();
		}
		 
	}
}
