/// <summary>
/// A serializable record for one item: its type and weapon type, name, price, damage ranges, stat
/// values, and text fields eng, kor and jpn with their Inform counterparts.
/// </summary>
[System.Serializable]
public class InventoryItem {
	public itemType type;
	public weaponType wepType;
	public string itemName = "New Item";
	public int price;
	public string addition1;
	public string addition2;
	public int damMin;
	public int damMax;
	public int damMin2;
	public int damMax2;
	public int hp;
	public int defense;
	public int defense2;
	public int attSpeed;
	public int movSpeed;
	public int critical;
	public int avoid;
	public string eng;
	public string kor;
	public string engInform;
	public string korInform;
	public string jpn;
	public string jpnInform;
}
