/*
 * Holds inspector-set height limits and reveal bounds for other scripts to read.
 */
using UnityEngine;

public class LimitManager : MonoBehaviour {
	public float MaxHeight;
	public float MinHeight;
	public float BasicHeight;
	public float MaxReveal = 0.8f;
	public float MinReveal = 0.1f;
}
