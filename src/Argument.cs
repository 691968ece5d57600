using UnityEngine;

//The number a button carries (a case rank, an upgrade index, a mission...)
public class Argument : MonoBehaviour {

	/// <summary>
	/// Its readers use this as an index into their own lists, so it must be in range.
	/// </summary>
	public int number;
}
