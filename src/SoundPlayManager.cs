/*
 * Keeps one sound player that persists across scenes and plays clips loaded by name from
 * Resources/Audio. Whether sound is enabled is saved in PlayerPrefs. getInstance returns null
 * until an Awake has run, and Play does nothing while sound is off.
 */
using UnityEngine;

public class SoundPlayManager : MonoBehaviour
{
    private static SoundPlayManager instance;

    [HideInInspector]
    public AudioSource audioMgr;

    private AudioClip ac;
    private string curMusicName = string.Empty;
    private bool allowPlay = true;
    private static string STORE_MAP_KEY = "ALLOW_PLAY_SOUND";

    public static SoundPlayManager getInstance()
    {
        return instance;
    }

    void Awake()
    {
        // The first instance claims the slot and survives scene loads; any later copy destroys its
        // own GameObject.
        if (instance == null || instance == this)
        {
            instance = this;
            audioMgr = GetComponent<AudioSource>();
            // A missing key defaults to 1, so sound starts enabled.
            instance.setAllowPlay(PlayerPrefs.GetInt(STORE_MAP_KEY, 1) != 0);
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public bool getAllowPlay()
    {
        return allowPlay;
    }

    public void setAllowPlay(bool allowPlayNew)
    {
        allowPlay = allowPlayNew;
        if (allowPlay)
        {
            PlayerPrefs.SetInt(STORE_MAP_KEY, 1);
        }
        else
        {
            PlayerPrefs.SetInt(STORE_MAP_KEY, 0);
        }
    }

    public void Play(string fileName)
    {
        if (!allowPlay)
        {
            return;
        }
        // Reloads the clip only when the name changes; Clean clears the name so the next Play
        // loads it again.
        if (!fileName.Equals(curMusicName))
        {
            ac = Resources.Load("Audio/" + fileName) as AudioClip;
            audio.volume = 1;
            curMusicName = fileName;
        }
        audio.PlayOneShot(ac);
    }

    public void Clean()
    {
        audioMgr.Stop();
        curMusicName = string.Empty;
    }
}
