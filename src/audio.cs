/*
 * Owns the music and sound toggles. Awake writes ON defaults for missing keys, then syncs the
 * button sprites and the music source with the saved values. The two public handlers flip a key
 * between ON and OFF and update the same visuals.
 */
using UnityEngine;
using UnityEngine.UI;

public class audio : MonoBehaviour
{
    public Button soundButton;
    public Button musicButton;
    public Sprite SoundOn;
    public Sprite SoundOff;
    public Sprite MusicOn;
    public Sprite MusicOff;

    public AudioSource MusicAudio;


    void Awake()
    {

        // Defaults are stored before they are read, so a first run shows the ON sprites. Because
        // Awake precedes every Start in the scene, a MusicController in the same scene then also
        // sees ON.
        if (!PlayerPrefs.HasKey("MusicStatus"))
        {
            PlayerPrefs.SetString("MusicStatus", "ON");
        }

        if (!PlayerPrefs.HasKey("SoundStatus"))
        {
            PlayerPrefs.SetString("SoundStatus", "ON");
        }

        if (PlayerPrefs.GetString("MusicStatus") == "ON")
        {
            musicButton.image.sprite = MusicOn;
            MusicAudio.enabled = true;
        }
        else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
            musicButton.image.sprite = MusicOff;
            MusicAudio.enabled = false;
        }

        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {
            soundButton.image.sprite = SoundOn;
        }
        else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
        {
            soundButton.image.sprite = SoundOff;
        }
    }

    void Start()
    {
        print(AudioListener.volume);
    }


    public void MusicChange()
    {
        // A value other than ON or OFF matches neither branch, so the toggle does nothing while
        // the key holds such a value.
        if (PlayerPrefs.GetString("MusicStatus") == "ON")
        {
            PlayerPrefs.SetString("MusicStatus", "OFF");
            musicButton.image.sprite = MusicOff;
            MusicAudio.enabled = false;
        }

        else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
            PlayerPrefs.SetString("MusicStatus", "ON");
            musicButton.image.sprite = MusicOn;
            MusicAudio.enabled = true;
        }
    }

    public void SoundChange()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {
            PlayerPrefs.SetString("SoundStatus", "OFF");
            soundButton.image.sprite = SoundOff;
        }

        else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
        {
            PlayerPrefs.SetString("SoundStatus", "ON");
            soundButton.image.sprite = SoundOn;
        }
    }



}
