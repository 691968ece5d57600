/*
 * Draws a fixed diagram once at start. Three world-space line renderers close the triangle
 * a→b→c→a, and three axis lines run from the centroid of tenv, teco and tsoc out to each of those
 * points.
 */
using UnityEngine;

public class LineRendererManager : MonoBehaviour {
	public LineRenderer LineRendererScriptA,LineRendererScriptB,LineRendererScriptC;
	public Transform a,b,c;
	public Transform tenv, teco, tsoc;
	public LineRenderer AxeEnv, AxeEco, AxeSoc;
	void Start () {
		LineRendererScriptA.useWorldSpace = true;
		LineRendererScriptB.useWorldSpace = true;
		LineRendererScriptC.useWorldSpace = true;
		LineRendererScriptA.SetPosition(0,a.position);
		LineRendererScriptA.SetPosition(1,b.position);
		LineRendererScriptB.SetPosition(0,b.position);
		LineRendererScriptB.SetPosition(1,c.position);	
		LineRendererScriptC.SetPosition(0,c.position);
		LineRendererScriptC.SetPosition(1,a.position);
		
		// Averaging the three points gives the triangle's centroid, which is the shared start of
		// all three axis lines.
		Vector3 mycenter = (tenv.position + teco.position + tsoc.position ) /3;
		AxeEco.SetPosition(0,mycenter);
		AxeEco.SetPosition(1,teco.position);
		AxeEnv.SetPosition(0,mycenter);
		AxeEnv.SetPosition(1,tenv.position);
		
		AxeSoc.SetPosition(0,mycenter);
		AxeSoc.SetPosition(1,tsoc.position);
	}

}
