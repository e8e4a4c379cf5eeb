/*
 * Shows on/off toggles for sound and music and stores each choice in PlayerPrefs as SoundBool or
 * MusicBool. Every frame the toggle textures are shown or hidden from those stored values. Start
 * rescales all child GUITextures against a 1280x800 layout, then gives the six toggle textures
 * fixed sizes. Only the sound setting touches audio, by assigning or clearing the clip on
 * SoundObj's AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sounds : MonoBehaviour {
	public GUITexture Soundbg;
	public GUITexture SoundONdummy;
	public GUITexture SoundOFFdummy;
	public GUITexture Musicbg;
	public GUITexture MusicONdummy;
	
	public GUITexture MusicOFFdummy;
	public GUITexture[] allTextures;
	public GameObject SoundObj;
	public AudioClip BgSound;
	float buildTexPageWidth = 1280f;
	float buildTexPageHeight = 800f;
	void GuiTextureSizer (GUITexture guitextureName,float textureWidth, float textureHeight)
	{
		// Each inset starts at the texture's origin; on a 1920x1080 screen, for example, a 157x55
		// size becomes 235.5x74.25 pixels.
		guitextureName.pixelInset =new Rect(0f,0f, Screen.width * (textureWidth/buildTexPageWidth), Screen.height * (textureHeight/buildTexPageHeight));
	}
	
	void Start () {
		// Each child's scene inset is treated as its size at 1280x800 and rescaled, before the
		// textures below get their own sizes.
		allTextures = gameObject.transform.GetComponentsInChildren<GUITexture>();
		
		for(int i=0;i<allTextures.Length;i++)
			GuiTextureSizer(allTextures[i],allTextures[i].pixelInset.width,allTextures[i].pixelInset.height);
		GuiTextureSizer(Soundbg,157f,55f);
		GuiTextureSizer(SoundONdummy,73f,46f);
		GuiTextureSizer(SoundOFFdummy,73f,46f);
		GuiTextureSizer(Musicbg,157f,55f);
		GuiTextureSizer(MusicONdummy,73f,46f);
		GuiTextureSizer(MusicOFFdummy,73f,46f);
	}
	
	void Update ()
	{
		
		if (Input.GetMouseButtonDown(0))
		{
			if (SoundONdummy.GetScreenRect().Contains(Input.mousePosition))
			{
				
				// Clicking the visible ON texture stores 0, and the checks below then show OFF
				// instead, so each click flips the state.
				PlayerPrefs.SetInt("SoundBool" , 0);
				print("sound on");
			}
			if (SoundOFFdummy.GetScreenRect().Contains(Input.mousePosition))
			{
				// Background playback is started only here, on the click that stores 1.
				SoundObj.gameObject.GetComponent<AudioSource>().clip = BgSound;
				SoundObj.gameObject.GetComponent<AudioSource>().Play();
				PlayerPrefs.SetInt("SoundBool" , 1);
				print("sound off");
			}
			if (MusicONdummy.GetScreenRect().Contains(Input.mousePosition))
			{
				
				PlayerPrefs.SetInt("MusicBool" , 0);
				print("Music on");
			}
			if (MusicOFFdummy.GetScreenRect().Contains(Input.mousePosition))
			{
				PlayerPrefs.SetInt("MusicBool" , 1);
				print("Music off");
			}
		}
		
		// A missing key reads as 0, so a first run shows the OFF textures and clears the clip.
		if (PlayerPrefs.GetInt("SoundBool") == 1)
		{
			SoundOFFdummy.gameObject.SetActive(false);
			SoundONdummy.gameObject.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SoundBool") == 0)
		{
			// While SoundBool stays 0, the clip is cleared again on every frame.
			SoundObj.gameObject.GetComponent<AudioSource>().clip = null;
			SoundOFFdummy.gameObject.SetActive(true);
			SoundONdummy.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("MusicBool") == 1)
		{
			MusicOFFdummy.gameObject.SetActive(false);
			MusicONdummy.gameObject.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("MusicBool") == 0)
		{
			MusicOFFdummy.gameObject.SetActive(true);
			MusicONdummy.gameObject.SetActive(false);
		}
	}
}
