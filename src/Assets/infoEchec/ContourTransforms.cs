using UnityEngine;

//On each board slot: its outline, shown in a colour while a construction is aimed at the slot
public class ContourTransforms : MonoBehaviour {

	//Pieces of the outline
	public GameObject[] ContourList;

	public void ShowHighlight(Color c){
		foreach (GameObject go in ContourList) {
			if (go == null) {
				continue;
			}
			go.SetActive(true);
			foreach (Renderer r in go.GetComponentsInChildren<Renderer>()) {
				r.material.color = c;
			}
		}
	}

	public void HideHighlight(){
		foreach (GameObject go in ContourList) {
			if (go != null) {
				go.SetActive(false);
			}
		}
	}
}
