using UnityEngine;

//the menu's music: two tracks played in turn
public class music_2tracks : MonoBehaviour
{
	public AudioClip track1;
	public AudioClip track2;
	
	void Start()
	{
		audio.volume = HouseRacers.musicvolume / 100.0f;
		audio.clip = track1;
		audio.Play();
	}
	
	void Update()
	{
		if(!audio.isPlaying)
		{
			if(audio.clip == track1)
				audio.clip = track2;
			else
				audio.clip = track1;
			audio.Play();
		}
	}
}
