namespace Galmeza
{
	/// <summary>
	/// The equipment parts, one for each list of a set list.
	/// </summary>
	public enum DefineEquipType
	{
		Head,
		Body,
		Leg,
		Weapon,
	}
}
