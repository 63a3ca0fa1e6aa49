using UnityEngine;

/// <summary>
/// The goalkeeper's level; setLevel keeps it and saves it as "gklevel" for the resistance screen.
/// </summary>
public class GoalKeeperLevel : MonoBehaviour {
	public static GoalKeeperLevel share;
	public int level;

	void Awake () {
		share = this;
	}

	public void setLevel (int level) {
		this.level = level;
		PlayerPrefs.SetInt("gklevel", level);
	}
}
