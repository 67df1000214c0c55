using UnityEngine;

//the menu's click, on the Sfx object
public class SfxClick : MonoBehaviour
{
	public AudioClip click;
	
	void Start()
	{
		UpdateVolume();
	}
	
	public void PlayClick()
	{
		audio.PlayOneShot(click);
	}
	
	public void UpdateVolume()
	{
		audio.volume = HouseRacers.soundsvolume / 100.0f;
	}
}
