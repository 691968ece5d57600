using UnityEngine;
using System.Collections;

//On river and wetland prefabs: bends the case's water surface so that it meets its neighbours.
//The surface is the mesh under WaterPlaneParent; its upstream edge is the row of vertices of lowest local z,
//its downstream edge the row of highest local z (the board runs from the mountain to the town along z).
public class CaseWaterManager : MonoBehaviour {

	public GameObject WaterPlaneParent;

	//Time taken by a change of the surface (LineManager.SetVariation)
	public float MyTime = 1f;

	//Upstream edge to the height top, downstream edge to the height bottom (world heights)
	public void SetVertexs(float top, float bottom){
		StopAllCoroutines();
		StartCoroutine(MoveVertexs(true, top, bottom));
	}

	//Downstream edge only
	public void SetVertexs2(float bottom){
		StopAllCoroutines();
		StartCoroutine(MoveVertexs(false, 0, bottom));
	}

	IEnumerator MoveVertexs(bool moveTop, float top, float bottom){
		MeshFilter mf = WaterPlaneParent.GetComponentInChildren<MeshFilter>();
		Mesh mesh = mf.mesh;
		Vector3[] start = mesh.vertices;

		float minZ = start[0].z;
		float maxZ = start[0].z;
		foreach (Vector3 v in start) {
			minZ = Mathf.Min(minZ, v.z);
			maxZ = Mathf.Max(maxZ, v.z);
		}

		//World heights into the mesh's local heights
		float scaleY = mf.transform.localScale.y;
		float localTop = (top - mf.transform.position.y) / scaleY;
		float localBottom = (bottom - mf.transform.position.y) / scaleY;

		float t = 0;
		float k = 0;
		while (k < 1) {
			t += Time.deltaTime;
			k = MyTime > 0 ? Mathf.Min(1, t / MyTime) : 1;

			Vector3[] vertices = new Vector3[start.Length];
			for (int i=0; i<start.Length; i++) {
				Vector3 v = start[i];
				if (moveTop && Mathf.Abs(v.z - minZ) < 0.0001f) {
					v.y = Mathf.Lerp(start[i].y, localTop, k);
				}
				else if (Mathf.Abs(v.z - maxZ) < 0.0001f) {
					v.y = Mathf.Lerp(start[i].y, localBottom, k);
				}
				vertices[i] = v;
			}
			mesh.vertices = vertices;

			if (k < 1) {
				yield return null;
			}
		}
	}
}
