/*
 * Holds the music, effects and master volume settings and pushes them onto audio sources. Awake
 * gathers the effect objects and button sounds once, and SetEffectsVolume later applies a single
 * value to all of them.
 */
using UnityEngine;

/// <summary>
/// Because of this attribute, Awake also runs in the editor, so the lists get filled while editing.
/// </summary>
[ExecuteInEditMode]
public class SoundManager : MonoBehaviour
{
    public float MusicVolume;
    public float EffectsVolume;

    public AudioSource MusicAudioSource;
    public AudioSource GameplayAudioSource;
    public UIButtonSound[] UIButtonSoundList;
    public GameObject[] EffectGameobjectList;


    private void Awake()
    {
        // Lists already set in the Inspector are kept, and only a null or empty list is rebuilt.
        if(EffectGameobjectList==null || EffectGameobjectList.Length==0)
        {
            GetEffects();
        }

        if(UIButtonSoundList==null || UIButtonSoundList.Length==0)
        {
            UIButtonSoundList = gameObject.GetComponentsInChildren<UIButtonSound>();
        }
    }

    public void GetEffects()
    {
        // Only objects active in the scene at call time are found, so tagged effects spawned later
        // are not included until this runs again.
        EffectGameobjectList = GameObject.FindGameObjectsWithTag("Effects");
    }

    public void SetMusicVolume(float f)
    {
        MusicVolume = f;
        MusicAudioSource.volume = MusicVolume;

    }

    public void SetEffectsVolume(float f)
    {
        EffectsVolume = f;
        if (GameplayAudioSource != null)
        {
            GameplayAudioSource.volume = f;
        }
        foreach (GameObject go in EffectGameobjectList)
        {
            AudioSource source = go.GetComponent<AudioSource>();
            if (source != null)
            {
                source.volume = f;
            }

        }

        //bouton de l'ui
        if (UIButtonSoundList.Length>0)
        {
            foreach (UIButtonSound script in UIButtonSoundList)
            {
                if(script!=null)
                {
                    script.volume = f;
                }
            }
        }
    }

    public void SetVolume(float f)
    {
        // Sets the global listener volume, which scales every source on top of the music and
        // effects values.
        AudioListener.volume = f;
    }
}
