using UnityEngine;

//On each case prefab and each town block: shows one of its visuals, and the decoration of each taken upgrade.
public class VisualManager : MonoBehaviour {

	//Visual children, one shown at a time
	public GameObject[] VisualList;
	public int CurrentVisualIndex = 0;

	//Decoration of each upgrade, by upgrade index (ValueBase.CaseStatisticsList[rank].AvailableUpgrade)
	public GameObject[] UpgradeVisualList;

	//Effect played where a decoration changes (optional)
	public GameObject ChangeParticule;

	public void SetCurrentVisual(int i){
		CurrentVisualIndex = i;

		for (int j=0; j<VisualList.Length; j++) {
			if (VisualList[j] != null) {
				VisualList[j].SetActive(j == i);
			}
		}
	}

	//An upgrade bought or removed: decorations follow the list, with the change effect
	public void ChangeUpgradeVisual(int rank, bool[] upgrades){
		ShowUpgrades(upgrades, true);
	}

	//Upgrades given by the mission: decorations follow the list, no effect
	public void ChangeUpgradeVisualFree(int rank, bool[] upgrades){
		ShowUpgrades(upgrades, false);
	}

	void ShowUpgrades(bool[] upgrades, bool effect){
		for (int i=0; i<UpgradeVisualList.Length; i++) {
			GameObject go = UpgradeVisualList[i];
			if (go == null) {
				continue;
			}

			bool show = upgrades[i];
			if (go.activeSelf != show) {
				go.SetActive(show);

				if (effect && ChangeParticule != null) {
					Instantiate(ChangeParticule, go.transform.position, go.transform.rotation);
				}
			}
		}
	}
}
