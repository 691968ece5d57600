using UnityEngine;

public class Equilateral : MonoBehaviour {
	public Transform t1,t2;
	public float d;
	public Vector3 test;
	public Vector3 test2;
	public float d1,d2;

	void Start () {


		Vector3 pos1=t1.position;
		Vector3 pos2=t2.position;

		Vector3 pos3=transform.position;
		//Get The distance : equilateral triangle
		d =Vector3.Distance(pos1,pos2);

		
		//Refresh the position in function of t1 and t2
		Vector3 center= (pos1+pos2) /2 ;
		test=(pos1-pos2);
		test2=(pos2-pos1);
		
		//Final Mathf.Sqrt(3))/2
		Vector3 test3 =center +pos3 ;
		// The z component is cleared and y made non-negative before orthonormalising. This steers
		// which side of the t1–t2 line the apex lands on.
		test3-=new Vector3(0,0,test3.z  );
		test3=new Vector3(test3.x, Mathf.Abs(test3.y),test3.z )  ;
        
		//Give a unit vector for test3 to get the new V , the CF
		Vector3.OrthoNormalize(ref test,ref test3); 


		// This is the height of an equilateral triangle. With d = 2 the apex sits about 1.732 from
		// the midpoint, so d1 and d2 should both read 2.
		transform.position =center+ d *Mathf.Sqrt(3)/2 *test3;
		d1=Vector3.Distance(transform.position,t1.position);
		d2=Vector3.Distance(transform.position,t2.position);
		
		
		

	}

}
