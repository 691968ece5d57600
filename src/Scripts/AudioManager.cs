/*
 * Runs the music for one scene and short gameplay sounds. In Awake each instance collects every
 * other object tagged "Music" and makes sure a listener exists. In Start, only the instance whose
 * MySceneIndex matches the loaded level acts: it fades the others out, destroys them, and fades
 * its own track in after FadeTimeMusic seconds.
 */
using UnityEngine;
using System.Collections;

public class AudioManager : MonoBehaviour {

	public SoundManager SoundManagerScript;
	
	public AudioSource AudioSourceMusic;
	public AudioSource AudioSourceGameplay;

	
	public int MySceneIndex;
	
	public iTween.EaseType myease;
	private float FadeTimeMusic = 1;

	public AudioManager[] OtherAudioManagerScriptList;	

	public AudioClip ConstructionImpossible;
	public GameObject AudioListenerPrefab;


	void Awake()
	{
		// Each object with the "Music" tag is expected to carry an AudioManager, since every
		// result is added to the list as it is.
		GameObject[] OtherAudioManagerList = GameObject.FindGameObjectsWithTag("Music");
		System.Collections.ArrayList myAudioManagerScriptList = new System.Collections.ArrayList();
		
		foreach(GameObject g in OtherAudioManagerList)
		{
			AudioManager am = g.GetComponent<AudioManager>();
			
			if(am != this)
			{
				myAudioManagerScriptList.Add(am);
			}
		}
		
		OtherAudioManagerScriptList = myAudioManagerScriptList.ToArray(typeof(AudioManager)) as AudioManager[];
		
		
		if(GameObject.FindGameObjectWithTag("AudioListener") == null)
		{
			Instantiate(AudioListenerPrefab, Vector3.zero, Quaternion.identity);
		}
	}

	
	void Start () {
	
		if(MySceneIndex == Application.loadedLevel)
		{
			
			StartCoroutine("ChangeMusic");
		}
		
	}
	
	public IEnumerator ChangeMusic()
	{
		if(OtherAudioManagerScriptList != null)
		{
			if(OtherAudioManagerScriptList.Length > 0)
			{
				foreach(AudioManager am in OtherAudioManagerScriptList)
				{
					am.FadeStopMusic();	
					
					// The object is destroyed 0.1 s after the fade length (1.1 s by default), so
					// the fade and its StopMusic callback finish first.
					Destroy(am.gameObject,FadeTimeMusic+0.1f);
					
				}
				
			}
		}
		// Waiting the full fade time before starting keeps the outgoing and incoming tracks from
		// overlapping.
		yield return new WaitForSeconds(FadeTimeMusic);
		FadePlayMusic();
	}
	
	public void FadePlayMusic()
	{
		AudioSourceMusic.Play();

		iTween.AudioFrom(AudioSourceMusic.gameObject, 
		                 iTween.Hash( "volume" , 0f , 
		            				"time", FadeTimeMusic, 
		                			"easetype", myease
		                ));
	}
	
	public void FadeStopMusic()
	{
		
		// When the fade to volume 0 ends, iTween calls StopMusic on this object, so the source
		// halts only once it is silent.
		iTween.AudioTo(AudioSourceMusic.gameObject,
		               iTween.Hash("volume", 0f, 
		            				"time",FadeTimeMusic, 
		                			"easetype", myease,
		                			"oncomplete" , "StopMusic",
		                			"oncompletetarget", this.gameObject
		                ));
	}
	
	public void StopMusic(){
		
		AudioSourceMusic.Stop();
	}
	
	
	public void PlayConstructionImpossible(){
		// Swapping the clip cuts off whatever the gameplay source was playing.
		AudioSourceGameplay.clip = ConstructionImpossible;
		
		AudioSourceGameplay.Play ();		
	}



}
