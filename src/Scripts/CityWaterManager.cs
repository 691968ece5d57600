/*
 * Shows a city's water state. UpdateWaterLevel moves the water plane to a height proportional to
 * the flow passed in, then tints the quality plane between black and dark grey according to the
 * total final quality. Each change runs as a named iTween that is stopped before a new one starts,
 * so repeated updates retarget rather than stack.
 */
using UnityEngine;

public class CityWaterManager : MonoBehaviour {
	
	public TotalManager TotalManagerScript;
	public GameObject City;
	public GameObject WaterPlane;
	public GameObject QualityPlan;
	public FlowController FlowControllerScript;
	public LimitManager LimitManagerScript;
	
	public float MaxLevel = -0.01f;
	public float MinLevel = -0.34f;
	
	private Color PolluedColor 	= new Color(0f		,0f 	,		0f		,	1f);
	private Color PureColor 	= new Color(20f/255f,	20f/255f,	20f/255f,	1f);
	public Color TargetColor 	= new Color(0		, 0		,		0		,	0);
	
	public float QualityLerper;

	void Awake()
	{
		QualityLerper = -999;
		// When a LimitManager child is present, its height range replaces MinLevel and MaxLevel.
		LimitManagerScript = GetComponentInChildren<LimitManager>();
		QualityPlan = GetComponentInChildren<QualityPlanPicker>().gameObject;

	}
	
	public void UpdateWaterLevel(float f)
	{
		
		float TargetY = 0;
		
		if (WaterPlane == null)
		{
			WaterPlane = gameObject.GetComponentInChildren<FlowController>().gameObject;
		}
		
		
		if(WaterPlane != null)
		{
			if(City != null)
			{
				TargetY = Mathf.Lerp( MinLevel, MaxLevel, f/TotalManagerScript.TotalMaxFlowSupported );
				
				float myPercentage = f / TotalManagerScript.TotalMaxFlowSupported;
				
				// Flow is taken as a fraction of the total supported flow, and Lerp clamps it to
				// 0–1. With the default levels, half the maximum flow gives -0.34 + 0.5 × 0.33 =
				// -0.175.
				TargetY = Mathf.Lerp( MinLevel, MaxLevel, myPercentage);
				
				if(LimitManagerScript != null)
				{
					TargetY = Mathf.Lerp( LimitManagerScript.MinHeight, LimitManagerScript.MaxHeight, myPercentage);
					
				}
				
			}
			
			// Without a City, TargetY stays 0. The move runs at speed 1 in local units, so its
			// duration grows with the distance.
			if(TargetY != WaterPlane.transform.localPosition.y)
			{
				if(gameObject != null)
				{
					
					iTween.StopByName(WaterPlane ,"moveWater");
				}
				
				iTween.MoveTo(	WaterPlane, 
				              	iTween.Hash (
						              "name", "moveWater"
							              ,"y", TargetY
							              ,"islocal", true
							              ,"speed" , 1f
							              ,"easetype", iTween.EaseType.linear
					              	)
				             );
			}  
		}
		
		if(QualityPlan != null)
		{
			// Quality is read on a 0–100 scale; a quality of 50 gives each channel 10/255.
			Color c = Color.Lerp(PolluedColor , PureColor , TotalManagerScript.FinalQuality/100f);
			
			if(c != TargetColor)
			{
				TargetColor = c;
				
				iTween.StopByName(QualityPlan, "QualityFade");
				
				iTween.ColorTo(	QualityPlan,
				               	iTween.Hash(
				               	"name" , "QualityFade"
				               	,"color", TargetColor
				               	,"time", 1f
				              	)
				              );
			}
		}
	}

}
