/*
 * Keeps the music and sound on/off switches in step with the saved MasterAudio volumes and their
 * toggle icons. Awake reads the stored volumes, treating exactly 0 as off, then refreshes both
 * icon pairs. OnSound and OnMusic flip a flag, save volume 1 or 0, and refresh that pair.
 * _instance points at the most recently awakened component.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class EasySetting : MonoBehaviour 
{

    public static EasySetting _instance;
	/// <summary>
	/// The icon refresh methods change nothing unless this is true.
	/// </summary>
	public bool isHide = false;
    public bool music = true;
    public bool sound = true;
	public GameObject musicOn;
	public GameObject musicOff;
	public GameObject soundOn;
	public GameObject soundOff;
    public RectTransform buttonShowState;
	public bool isActivate = false;

	public void OpenSetting()
	{
	}
    private void Awake()
    {
        _instance = this;
        // Any nonzero stored volume, such as 0.5, leaves the default true in place.
        if (PersistentAudioSettings.MixerVolume == 0)
        {
            sound = false;
        }
        if (PersistentAudioSettings.MusicVolume == 0)
        {
            music = false;
        }

        FreashMusicImage();
        FreashSoundImage();
    }

	private void FreashMusicImage()
	{
		if (isHide)
		{
			if (musicOff)
			{
				musicOff.gameObject.SetActive (!music);
				musicOn.gameObject.SetActive (music);
			}
			if (musicOn)
			{
				musicOn.gameObject.SetActive (music);
				musicOff.gameObject.SetActive (!music);
			}
		}
	}

	private void FreashSoundImage()
	{
		if (isHide)
		{
			if (soundOff)
			{
				soundOff.gameObject.SetActive (!sound);
				soundOn.gameObject.SetActive (sound);
			}
			if (soundOn)
			{
				soundOn.gameObject.SetActive(sound);
				soundOff.gameObject.SetActive (!sound);
			}
		}
	}

    public void OnSound()
    {
        sound = !sound;
        if (sound)
        {
            // Turning sound on always sets full volume 1, not an earlier partial level.
            PersistentAudioSettings.MixerVolume = 1;
        } 
        else
        {
            PersistentAudioSettings.MixerVolume = 0; 
        }
		FreashSoundImage ();
    }

    public void OnMusic()
    {
        music = !music;
        if (music)
        {
            PersistentAudioSettings.MusicVolume = 1;
        }
        else
        {
            PersistentAudioSettings.MusicVolume = 0;   
        }
		FreashMusicImage ();
    }




}
