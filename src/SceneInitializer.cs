using System.Collections;
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// シーン毎の初期化処理
	/// </summary>
	public interface SceneInitializer
	{
		/// <summary>
		/// マニフェスト取得中に
		/// </summary>
		/// <returns>The initialize.</returns>
		IEnumerator Initialize();

		/// <summary>
		/// シーンオブジェクト初期化直後
		/// </summary>
		/// <returns>The start.</returns>
		IEnumerator OnStart();
	}

}
