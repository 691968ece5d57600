using UnityEngine;

//Marks the town's quality plane, that CityWaterManager colours with the water quality
public class QualityPlanPicker : MonoBehaviour {
}
