namespace Galmeza
{
	/// <summary>
	/// These strings are method names called by animation events. They must match the receiving
	/// methods' names exactly, or the event finds no handler.
	/// </summary>
	public static class SceneAnimationEvents
	{
		/// <summary>
		/// シーン読み込み
		/// </summary>
		public const string EV_LOAD_SCENE_FILE = "LoadSceneFile"; 

		/// <summary>
		/// SESSION用シーン読み込み
		/// </summary>
		public const string EV_LOAD_SCENE_FILE_BY_SIDE = "LoadSceneFileBySide";

		/// <summary>
		/// マップ描画状態取得
		/// </summary>
		public const string EV_IS_DRAW_MAP = "IsDrawMap";      
		/// <summary>
		/// カメラフレーム待ち
		/// </summary>
		public const string EV_WAIT_CAMERA_FRAME = "WaitCameraFrame";   
		/// <summary>
		/// SE再生
		/// </summary>
		public const string EV_PLAY_SE = "PlaySE";
		/// <summary>
		/// SE再生２
		/// </summary>
		public const string EV_PLAY_SE2 = "PlaySE2";
		/// <summary>
		/// SE再生３
		/// </summary>
		public const string EV_PLAY_SE3 = "PlaySE3";
		/// <summary>
		/// SE停止
		/// </summary>
		public const string EV_STOP_SE = "StopSE";
		/// <summary>
		/// 演出系のＰＥエフェクト
		/// </summary>
		public const string EV_PE_EFFECT = "StartScenePEffect";
		/// <summary>
		/// 演出系のＰＥエフェクトをスプライトパックで指定
		/// </summary>
		public const string EV_PE_EFFECT_ID = "StartScenePEffectId"; 
		/// <summary>
		/// エフェクト停止
		/// </summary>
		public const string EV_EFFECT_STOP = "EffectStop";
		/// <summary>
		/// エフェクト全停止
		/// </summary>
		public const string EV_EFFECT_STOP_ALL ="EffectStopAll";
		/// <summary>
		/// シンプルブラー開始
		/// </summary>
		public const string EV_START_SIMPLE_BLUR = "StartSimpleBlur"; 
		/// <summary>
		/// ラインブラー開始
		/// </summary>
		public const string EV_START_LINE_BLUR = "StartLineBlur";      
		/// <summary>
		/// ブラー終了
		/// </summary>
		public const string EV_END_BLUR = "EndPostEffBlur";     
		/// <summary>
		/// クロスフェード開始
		/// </summary>
		public const string EV_CROSSFADE = "CrossFade";
		/// <summary>
		/// ネガフィルター設定
		/// </summary>
		public const string EV_SET_NEGA_FILTER = "SetNegaFilter";
		/// <summary>
		/// モノトーンエフェクト開始
		/// </summary>
		public const string EV_START_MONOCHROME = "StartMonochrome";   
		/// <summary>
		/// モノトーンエフェクト終了
		/// </summary>
		public const string EV_END_MONOCHROME = "EndMonochrome";
	    /// <summary>
		/// ウエポンカラー変更
		/// </summary>
		public const string EV_WEAPON_COLOR = "WeaponColor";
		/// <summary>
		/// キャラクターのカラー変更
		/// </summary>
		public const string EV_CHANGE_CHARA_COLOR = "ChangeCharaColor";

		/// <summary>
		/// キャラクターモデルの表示状態を切り替え
		/// </summary>
		public const string EV_IS_DISP_MODEL = "IsDispModel";
		/// <summary>
		/// ウエポンの表示状態を切り替え
		/// </summary>
		public const string EV_IS_DISP_WEAPON = "IsDispWeapon";
		/// <summary>
		/// キャラクターオブジェクトの表示状態を切替え（ゲームオブジェクト単位・上下含む）
		/// </summary>
		public const string EV_IS_DISP_MODEL_OBJECT = "IsDispModelObject";
		/// <summary>
		/// ウエポンのレンダラを設定・解除
		/// </summary>
		public const string EV_IS_DISP_WEAPON_OBJECT  = "IsDispWeaponObject";
        /// <summary>
        /// キャラクターのマテリアルを丸ごと描画ON・OFF
        /// </summary>
        public const string EV_SET_MODEL_MATERIAL_DRAW = "SetModelMaterialDraw";
		/// <summary>
		/// テクスチャをｳｨﾝﾄﾞｳｻｲｽﾞでﾌﾞﾚｲｸ表示
		/// </summary>
		public const string EV_START_TEX_BG = "StartTexBG";
		/// <summary>
		/// 対象キャラクターの入れ替え挙動を停止
		/// </summary>
		public const string EV_DISABLE_CHARACTER = "DisableCharacter";

		/// <summary>
		/// フレーム飛ばし
		/// </summary>
		public const string EV_FRAME_JUMP = "FrameJump";

		/// <summary>
		/// シーン用LOCUS開始
		/// </summary>
		public const string EV_START_SCENE_LOCUS = "StartSceneLocus";
		/// <summary>
		/// シーンLOCUS強制停止
		/// </summary>
		public const string EV_STOP_SCENE_LOCUS_ALL = "StopSceneLocusAll"; 

		/// <summary>
		/// シーン終了用
		/// </summary>
		public const string EV_END = "End";

	}	
}
