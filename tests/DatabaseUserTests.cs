/*
 * Loads master tables and user save data from inline JSON through static CreateInstance calls,
 * then checks the static lookups built from them. Weapon levels are read from an experience table
 * keyed by weapon type. The user data supplies a selected setlist, owned weapons and coin and
 * diamond balances, whose changes are checked against the weapon master and against int.MaxValue.
 */
using System.Collections.Generic;
using Galmeza;
using Xunit;

public class DatabaseUserTests
{
	[Fact]
	public void WeaponLevelAndExperienceToTheNextLevel()
	{
		MasterDataWeaponExpTable.CreateInstance("{\"WeaponExpTable\":[{\"type\":1,\"experience\":100,\"level\":2},{\"type\":1,\"experience\":250,\"level\":3},{\"type\":2,\"experience\":10,\"level\":2}]}");
		MasterDataWeapon.CreateInstance("{\"Weapon\":[{\"id\":500}]}");

		// Type 1 reaches level 2 at 100 and level 3 at 250, so 50 stays at 1, 180 is 2 and 900 is
		// 3. Type 9 has no rows and gives level 1.
		Assert.Equal(1, MasterDataWeaponExpTable.GetWeaponLevel(50, 1));
		Assert.Equal(2, MasterDataWeaponExpTable.GetWeaponLevel(180, 1));
		Assert.Equal(3, MasterDataWeaponExpTable.GetWeaponLevel(900, 1));
		Assert.Equal(1, MasterDataWeaponExpTable.GetWeaponLevel(900, 9));
		// 180 experience at level 2 needs 250 - 180 = 70 for level 3. At 250 the table has no
		// higher row, so 0 is expected.
		Assert.Equal(70, MasterDataWeaponExpTable.GetWeaponNeedExperience(180, 1));
		Assert.Equal(0, MasterDataWeaponExpTable.GetWeaponNeedExperience(250, 1));
		Assert.Equal(500, MasterDataWeapon.GetWeaponData(500).id);
		Assert.Null(MasterDataWeapon.GetWeaponData(501));
	}

	[Fact]
	public void SaveDataSetListsWeaponsAndBalances()
	{
		MasterDataWeapon.CreateInstance("{\"Weapon\":[{\"id\":500},{\"id\":600}]}");
		DatabaseUser.CreateInstance("{\"userdata_basis\":{\"selectSetlist\":1,\"coin\":50,\"diamond\":2147483000}," +
			"\"userdata_setlist\":[{\"headList\":[2]},{\"weaponList\":[1]}]," +
			"\"userdata_weapons\":[{\"id\":1,\"weaponId\":500,\"equipType\":3},{\"id\":2,\"weaponId\":600},{\"id\":3,\"weaponId\":999}]}");

		// selectSetlist 1 returns the second setlist entry, and index 2 is past the two entries,
		// so the expectations treat it as a zero-based index.
		Assert.Equal(new List<int> { 1 }, DatabaseUser.GetSelectSetlistData().weaponList);
		Assert.Null(DatabaseUser.GetSetlistData(2));
		Assert.Equal(500, DatabaseUser.GetUserWeaponData(1).weaponId);
		// Weapon 2 sets no equipType in its JSON and is expected first among Head weapons.
		Assert.Equal(2, DatabaseUser.GetTypeUserWeaponData(DefineEquipType.Head)[0].id);
		// Validation needs both an owned weapon and a master row: weapon 3 points at master id
		// 999, and weapon 4 is not owned.
		Assert.True(DatabaseUser.UserWeaponValidation(1));
		Assert.False(DatabaseUser.UserWeaponValidation(3));
		Assert.False(DatabaseUser.UserWeaponValidation(4));
		Assert.True(DatabaseUser.IsUserWeaponRegisteredInSetlist(2));
		Assert.False(DatabaseUser.IsUserWeaponRegisteredInSetlist(3));
		// Deleting unknown id 8 is expected to change nothing, so only weapon 3 goes and two
		// weapons are left.
		DatabaseUser.DeleteUserWeapon(3);
		DatabaseUser.DeleteUserWeapon(8);
		Assert.Equal(2, DatabaseUser.GetAllUserWeaponData().Count);

		// The negative increase must be ignored: the later DecreaseCoin(50) succeeds and leaves
		// exactly 0 from the starting 50.
		DatabaseUser.IncreaseCoin(-5);
		Assert.False(DatabaseUser.DecreaseCoin(60));
		Assert.False(DatabaseUser.DecreaseCoin(-1));
		Assert.True(DatabaseUser.DecreaseCoin(50));
		Assert.Equal(0, DatabaseUser.GetUserBasisData().coin);
		// 2147483000 + 1000 would pass int.MaxValue (2147483647), so the balance is expected to
		// stop there. Coin is then checked the same way.
		DatabaseUser.IncreaseDiamond(1000);
		Assert.Equal(int.MaxValue, DatabaseUser.GetUserBasisData().diamond);
		DatabaseUser.IncreaseCoin(int.MaxValue);
		DatabaseUser.IncreaseCoin(1);
		Assert.Equal(int.MaxValue, DatabaseUser.GetUserBasisData().coin);
		Assert.True(DatabaseUser.DecreaseDiamond(7));
		Assert.Equal(int.MaxValue - 7, DatabaseUser.GetUserBasisData().diamond);
	}
}
