/// <summary>
/// The armor and gloves the player has selected in the shop.
/// </summary>
public class PropManagerR {
	private PropR armor = new PropR("Armor");

	private PropR gloves = new PropR("Gloves");

	public PropR getCurSelectedArmor() {
		return armor;
	}

	public PropR getCurSelectedGloves() {
		return gloves;
	}
}
