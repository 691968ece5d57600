/*
 * Holds one public integer, Position, on its GameObject and has no behaviour.
 */
using UnityEngine;

public class PositionManager : MonoBehaviour 
{

	public int Position;

}
