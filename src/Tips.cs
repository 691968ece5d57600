using UnityEngine;

//A tip shown by the TipsManager, from the mission (scene index) UnlockIndex on
public class Tips {

	public string Title = "";
	public string Text = "";
	/// <summary>
	/// ShowFirstTipsLevel picks the first tip whose value equals the level given.
	/// </summary>
	public int UnlockIndex = 0;

	public Tips(string title, string text, int unlockIndex){
		Title = title;
		Text = text;
		UnlockIndex = unlockIndex;
	}
}
