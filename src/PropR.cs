using UnityEngine;

/// <summary>
/// An item of gear: how many the player owns, and the damage the one in use can still take.
/// </summary>
public class PropR {
	private string id;

	public PropR(string id) {
		this.id = id;
	}

	public int getCount() {
		return PlayerPrefs.GetInt(id + "Count");
	}

	/// <summary>Every caller passes false; the flag is not read.</summary>
	public void setCount(int count, bool bUpdate) {
		PlayerPrefs.SetInt(id + "Count", count);
	}

	public int getDamage() {
		return PlayerPrefs.GetInt(id + "Damage");
	}

	public void setDamage(int damage, bool bUpdate) {
		PlayerPrefs.SetInt(id + "Damage", damage);
	}
}
