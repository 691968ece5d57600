using UnityEngine;

//Marks the town's water plane, that CityWaterManager raises and lowers with the flow
public class FlowController : MonoBehaviour {
}
