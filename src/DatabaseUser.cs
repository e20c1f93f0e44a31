/*
 * Keeps the player's saved data (basis values, setlists and owned weapons) in the singleton held
 * by JsonData and exposes static reads and edits on it. Every member goes through Instance.item,
 * so JsonData.CreateInstance must have loaded the singleton before any call. Lookups return null
 * when nothing matches, and the coin and diamond methods keep the balances within int range.
 */
namespace Galmeza
{
	using System.Collections.Generic;
	
	using UnityEngine;

	public class DatabaseUser : JsonData<DatabaseUser, DatabaseUserJson>
	{
		private DatabaseUser() {}

		public static readonly string AccountKey = "PlayerAccount";

		// 기본データ取得
		public static UserDataBasis GetUserBasisData()
		{
			return Instance.item.userdata_basis;
		}

		// 選択中のセットリスト取得
		public static UserDataSetlist GetSelectSetlistData()
		{
			// The stored selection index is used with no range check, so a value outside
			// userdata_setlist throws instead of returning null.
			int selectSetlist = Instance.item.userdata_basis.selectSetlist;
			return Instance.item.userdata_setlist[ selectSetlist ];
		}

		// セットリスト取得
		public static UserDataSetlist GetSetlistData( int index )
		{
			// An index outside 0..Count-1 returns null. For example, with 3 setlists, index 3 or
			// -1 gives null.
			if( 0 <= index && index < Instance.item.userdata_setlist.Count )
			{
				return Instance.item.userdata_setlist[ index ];
			}

			return null;
		}

		// ユーザーの武器データを取得
		public static List<UserDataWeapon> GetAllUserWeaponData()
		{
			return Instance.item.userdata_weapons;
		}

		// ユーザーの武器データをIDで取得
		public static UserDataWeapon GetUserWeaponData( int id )
		{
			// List.Find returns null when no weapon has this id. If ids repeat, the first match
			// wins.
			UserDataWeapon userData = Instance.item.userdata_weapons.Find( x => x.id == id );
			return userData;
		}

		public static List<UserDataWeapon> GetTypeUserWeaponData( DefineEquipType type )
		{
			List<UserDataWeapon> userDataWeapons = Instance.item.userdata_weapons.FindAll( x => x.GetEquipType() == type );
			return userDataWeapons;
		}

		/// <summary>
		/// ユーザーデータの武器IDを確認！
		/// </summary>
		/// <returns><c>true</c>, if the user weapon and its master data exist, <c>false</c> otherwise.</returns>
		/// <param name="id">The identifier.</param>
		public static bool UserWeaponValidation( int id )
		{
			UserDataWeapon userData = GetUserWeaponData( id );
			if( userData == null )
			{
				return false;
			}

			// A user entry whose weaponId has no master record also fails validation.
			MasterWeapon weaponData = MasterDataWeapon.GetWeaponData( userData.weaponId );
			if( weaponData == null )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// セットリストに武器が登録されているか確認
		/// </summary>
		/// <returns>
		/// 指定した武器idがいずれかのセットリストに登録されていればtrue
		/// </returns>
		/// <param name="id">The identifier.</param>
		public static bool IsUserWeaponRegisteredInSetlist( int id )
		{
			// セットリスト検索
			bool isRegistered = false;
			List<UserDataSetlist> setlists = Instance.item.userdata_setlist;
			int setlistsCount = setlists.Count;
			// Scans every setlist's head, body, leg and weapon lists without stopping early. Any
			// single hit gives true.
			for( int i = 0; i < setlistsCount; i++ )
			{
				if( setlists[ i ].headList.Contains( id ) )	{ isRegistered = true; }
				if( setlists[ i ].bodyList.Contains( id ) )	{ isRegistered = true; }
				if( setlists[ i ].legList.Contains( id ) )	{ isRegistered = true; }
				if( setlists[ i ].weaponList.Contains( id ) ){ isRegistered = true; }
			}

			return isRegistered;
		}

		/// <summary>
		/// 武器削除
		/// </summary>
		/// <param name="id">The identifier.</param>
		public static void DeleteUserWeapon( int id )
		{
			// Removes only the first entry with this id. A missing id does nothing.
			UserDataWeapon userData = Instance.item.userdata_weapons.Find( x => x.id == id );
			if( userData != null )
			{
				Instance.item.userdata_weapons.Remove( userData );
			}
		}

		// コイン増やす
		public static void IncreaseCoin( int amount )
		{
			if( amount < 0 ){ return; }
			// Adds at most the room left below int.MaxValue. For example, coin 2147483600 plus 100
			// adds 47 and stops at int.MaxValue.
			Instance.item.userdata_basis.coin += Mathf.Min( amount, int.MaxValue - Instance.item.userdata_basis.coin );
			Instance.item.userdata_basis.coin = Mathf.Min( Instance.item.userdata_basis.coin, int.MaxValue );
		}

		// コイン減らす
		public static bool DecreaseCoin( int amount )
		{
			if( amount < 0 ){ return false; }
			// Refuses negative amounts and amounts larger than the balance, leaving the coins
			// unchanged and returning false.
			if( Instance.item.userdata_basis.coin < amount ){ return false; }
			Instance.item.userdata_basis.coin -= amount;
			Instance.item.userdata_basis.coin = Mathf.Max( Instance.item.userdata_basis.coin, 0 );
			return true;
		}

		// ダイヤ増やす
		public static void IncreaseDiamond( int amount )
		{
			if( amount < 0 ){ return; }
			Instance.item.userdata_basis.diamond += Mathf.Min( amount, int.MaxValue - Instance.item.userdata_basis.diamond );
			Instance.item.userdata_basis.diamond = Mathf.Min( Instance.item.userdata_basis.diamond, int.MaxValue );
		}

		// ダイヤ減らす
		public static bool DecreaseDiamond( int amount )
		{
			if( amount < 0 ){ return false; }
			// Same rule as DecreaseCoin: diamonds are only taken when the full amount is
			// available.
			if( Instance.item.userdata_basis.diamond < amount ){ return false; }
            Instance.item.userdata_basis.diamond -= amount;
			Instance.item.userdata_basis.diamond = Mathf.Max( Instance.item.userdata_basis.diamond, 0 );
			return true;
		}
	}
}
