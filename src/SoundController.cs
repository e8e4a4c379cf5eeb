/*
 * Plays background music at start when the SoundBool preference is 1, and gives other scripts
 * effect methods that play only when MusicBool is 1, reached through the static Static reference
 * that Start sets.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	
	public AudioClip clickSound, BottleShoot, SpclBottleShoot,GunShoot, BgSound;
	public static SoundController Static;
	
	public AudioSource[] audioSources;
	public GameObject BgSoundsObj;
	
	
	void Start () 
	{
		Static = this;
		
		if (PlayerPrefs.GetInt ("SoundBool") == 1) {
			GetComponent<AudioSource> ().clip = BgSound;
			GetComponent<AudioSource> ().Play ();
		}
		
	}
	
	void Update () 
	{
	
	}
	
	
	public void Playbottleshoot()
	{
		if (PlayerPrefs.GetInt ("MusicBool") == 1) {
			
			switchAudioSources (BottleShoot);
		}
	}
	
	public void PlayClickSound()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1 && clickSound)
		{
			GetComponent<AudioSource>().PlayOneShot(clickSound);
		}
	}
	
	public void playSpclbottleShoot()
	{
		if(PlayerPrefs.GetInt("MusicBool")==1)
		{
			GetComponent<AudioSource>().PlayOneShot(SpclBottleShoot);
		}
	}
	
	public void playgunshot()
	{
		if (PlayerPrefs.GetInt ("MusicBool") == 1) {
			GetComponent<AudioSource> ().PlayOneShot (GunShoot);
		}
	}
	
	private void switchAudioSources(AudioClip clip)
	{
		// A bottle hit goes to the second source only while the first is still playing, so two
		// rapid hits use separate sources.
		if (audioSources [0].isPlaying) {
			audioSources [1].PlayOneShot (clip);
		} else {
			audioSources [0].PlayOneShot (clip);
		}	
		
	}
	
}
