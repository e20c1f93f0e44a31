/*
 * Label is shorthand for LabelAttribute; each sheet label ends in CueSheet, e.g. Battle maps to
 * BattleCueSheet.
 */
namespace Galmeza
{
	/// <summary>
	/// 登録しているSE（CueSheet）ファイル
	/// </summary>
	public enum SeCueSheet 
	{
		[Label("")]
		None,
		[Label("StartupCueSheet")]
		Startup,                  // スタートアップ時必要なやつ
		[Label("CommonCueSheet")]
		Common,                   // どこかでは流れているSE
		[Label("BattleCueSheet")]
		Battle,                   // バトル
	}

}
