/*
 * Moves this object inside the triangle formed by three anchors. It is offset from their centroid
 * along each anchor's axis by the eco, env and soc scores, and the centroid and axes are re-cached
 * from Start whenever the object leaves contenant.
 */
using UnityEngine;

public class Barycentre : MonoBehaviour {
	public float eco;
	public float env;
	public float soc;
	public float Meco;
	public float Menv;
	public float Msoc;
	public float max;
	public Transform tenv, teco, tsoc, test2, test3, test4;
	public Vector3 Mycenter;
	public Vector3 AxeEnv, AxeEco, AxeSoc;
	public float result;
	public BoxCollider contenant;

	void Start () {
		Mycenter =( tenv.position + teco.position + tsoc.position ) /3;
		AxeEnv= tenv.position -Mycenter;
		AxeEco= teco.position -Mycenter;
		AxeSoc= tsoc.position -Mycenter;




	
	}
	void Update () {
		if(!contenant.bounds.Contains(transform.position))
		{
		    Start () ;
		}
		getM ();
		transform.position = Mycenter+
			((AxeEnv/100 *env)+(AxeEco/100*eco)+(AxeSoc/100*soc))/result;
	}

	public void getM()//Get Maximum and convert other value to M for M% transfromation
	{
		float max=Mathf.Max(eco,Mathf.Max(env,soc));
		Meco=0;Menv=0;Msoc=0;
		if(eco!=0) Meco = eco/max;
		if(env!=0) Menv = env/max;
		if(soc!=0) Msoc = soc/max;
		result =  Msoc+Menv+Meco;
		// All-zero scores already give a zero offset, so 3 only prevents a division by zero.
		if(result== 0){result=3; }
	}
	
	
}
