// Stand-in: a small replacement of NGUI's UIButtonSound (Tasharen's UI kit), written for this project's scripts; not NGUI's code.
// Only its volume, which SoundManager sets; no sound is played.
using UnityEngine;

public class UIButtonSound : MonoBehaviour
{
	public float volume = 1f;
}
