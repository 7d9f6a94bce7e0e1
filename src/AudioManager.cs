using UnityEngine;

/// <summary>
/// The background music. The first instance survives scene loads and later copies destroy
/// themselves.
/// </summary>
public class AudioManager : MonoBehaviour
{
    private static AudioManager instance;

    private bool allowPlay = true;
    private static string STORE_MAP_KEY = "ALLOW_PLAY_MUSIC";

    public static AudioManager getInstance()
    {
        return instance;
    }

    void Awake()
    {
        if (instance == null || instance == this)
        {
            instance = this;
            // A missing key defaults to 1, so music is on at first launch.
            setAllowPlay(PlayerPrefs.GetInt(STORE_MAP_KEY, 1) != 0);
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

    /// <summary>
    /// Saved on every change; the clip loops while allowed and stops when not.
    /// </summary>
    public void setAllowPlay(bool allowPlayNew)
    {
        allowPlay = allowPlayNew;
        PlayerPrefs.SetInt(STORE_MAP_KEY, allowPlay ? 1 : 0);
        if (allowPlay)
        {
            audio.loop = true;
            audio.Play();
        }
        else
        {
            audio.Stop();
        }
    }
}
