namespace Galmeza {
	/// <summary>
	/// SeCue.
	/// </summary>
	public enum SeCue
	{
		/// <summary>
		/// Each label is the cue name in the sound bank. An empty label means no sound. The
		/// trailing comments list the screens that use each cue.
		/// </summary>
		[Label("")]
		None,                          // almost all scene
		[Label("katya1")]
		button_touch,                  // almost all scene 機械のボタン音
		[Label("katya2")]
		button_cancel,                 // deck edit, card detail, skill detail parameter detail, multi level up, legendia viewer, friend detail, card browse, multi power up, pay popup
		[Label("se_006")]
		button_touch_principal,        // Title touch
		[Label("se_00_03")]
		button_fail,                   // ポップアップだして、アイテム購入出来なかった時。
		/// <summary>
		/// The cue is a loop, so it keeps playing until stopped.
		/// </summary>
		[Label("batibatiloop1")]
		charge,                        // system_message
		[Label("1hswd_hit")]
		battle_hit,                    // battle
		[Label("se_104")]
		deck_damage,                   // battle
		[Label("se_035")]
		menu_wars,                     // home WARS
		[Label("se_010")]
		card_touch,                    // battle
		[Label("se_02_07")]
		button_scroll,                 // home galmeza tab
		[Label("se_01_52_ph12")]
		Synthesis_light,               // multi exp
		[Label("se_040")]
		gasha_jingle,                  // gacha draw scene ジッソウベルト音
		[Label("se_005")]
		gasha_rare,                    // gacha draw scene お祭で流れそうな音ですね。うるさいかもです。
		/// <summary>
		/// gasha_double and battle_recovery share the cue se_022, so changing that sound affects
		/// both.
		/// </summary>
		[Label("se_022")]
		gasha_double,                  // gacha draw scene
		[Label("se_055")]
		quiz_jingle,                   // quiz
		[Label("se_056")]
		quiz_select,                   // quiz
		[Label("se_060")]
		quiz_success,                  // quiz
		/// <summary>
		/// Cue names ending in _loop repeat until stopped.
		/// </summary>
		[Label("se_061_loop")]
		legend_count,                  // legend count
		[Label("se_062")]
		quiz_failure,                  // quiz
		[Label("se_063")]
		quiz_limit,                    // quiz result
		[Label("se_052")]
		legendia_lvup,                 // special unit lv up
		[Label("se_033")]
		battle_shuffle,                // battle downwait
		[Label("se_016")]
		battle_bomS,                   // battle
		[Label("daibakuhatu")]
		battle_bomL,                   // battle
		[Label("se_003")]
		battle_flick,                  // battle
		[Label("se_013")]
		battle_tap,                    // battle
		[Label("se_024")]
		battle_vspmax,                 // battle
		[Label("se_014")]
		battle_changemax,              // battle
		[Label("se_031")]
		battle_damage,                 // battle
		[Label("se_022")]
		battle_recovery,               // battle
		[Label("se_034")]
		battle_legend,                 // battle
		[Label("se_023")]
		battle_ss,                     // battle
		[Label("se_012")]
		battle_operation,              // battle
		[Label("se_017")]
		battle_fall,                   // battle
		[Label("se_027")]
		battle_vsswait,                // battle
		[Label("se_029")]
		battle_debuff,                 // battle
		[Label("se_030")]
		battle_buff,                   // battle
		/// <summary>
		/// se_035 is also used by menu_wars.
		/// </summary>
		[Label("se_035")]
		battle_badge,                  // battle
		[Label("se_038_loop")]
		battle_danger,                 // battle
		/// <summary>
		/// battle_draw and card_touch share se_010.
		/// </summary>
		[Label("se_010")]
		battle_draw,                   // battle
		[Label("se_025")]
		battle_sentaichange,           // battle 変身SE
		[Label("se_006")]
		battle_pose,                   // battle
		[Label("se_037")]
		battle_chain,                  // battle
		[Label("se_009")]
		battle_chainresult,            // battle
		[Label("se_036")]
		battle_chainassist,            // battle
		[Label("se_028")]
		battle_countdamage,            // battle
		/// <summary>
		/// There is no cue for this, so the empty label plays nothing.
		/// </summary>
		[Label("")]
		battle_changewait,             // 存在しない(一応場にでる時の音)
		[Label("se_042")]
		battle_critical,               // battle
		[Label("se_043")]
		battle_ability,                // battle
		[Label("se_054")]
		battle_ability2,               // battle
		[Label("se_101")]
		battle_changeslide,            // バトルのキャラの入れ替え音
		[Label("se_026")]
		battle_telop,                  // battle
		[Label("se_036")]
		battle_badgeobtain,            // battle
		[Label("se_002")]
		battle_retry,                  // battle
		[Label("se_102_loop")]
		battle_vspmaxwait,             // battle
		[Label("se_106_loop")]
		battle_startwait,              // battle
		[Label("se_020")]
		ranger_dash,                   // battle ranger
		[Label("se_019")]
		ranger_jump,                   // battle ranger
		/// <summary>
		/// ranger_jump and ranger_land share se_019.
		/// </summary>
		[Label("se_019")]
		ranger_land,                   // battle ranger
		[Label("se_051")]
		strengthen_lvup,               // Galmeza detail powerup
		[Label("se_063")]
		strengthen_badge,              // Galmeza detail powerup
		[Label("se_052")]
		strengthen_skilllvup,          // Galmeza detail powerup
		[Label("se_062")]
		strengthen_isshort,            // Galmeza detail powerup
		[Label("se_008")]
		scene_text,                    // scene story
		[Label("se_041")]
		Get_Treasure,                  // reward popup
		[Label("se_047")]
		Get_Treasure2,                 // reward popup
		[Label("se_01_04")]
		Get_Item,                      // popup
		/// <summary>
		/// The member name Dorp_Item is spelled as it stands. Renaming it means updating every
		/// reference.
		/// </summary>
		[Label("se_00_06")]
		Dorp_Item,                     // scene story
		[Label("se_01_01")]
		Open_Box,                      // ガシャの箱が開く音
		[Label("se_032")]
		button_speak,                  // ADVの音うーん元の御話が見たいかな。スキルのやつです
		[Label("se_053")]
		present_recieve,               // プレゼント受け取り
		[Label("se_01_08_ph6")]
		battle_flash,                  // battle ワープするときのバチって音
		[Label("se_01_07_ph4")]
		Enemy_Effect_Production,       // battle 敵と出会ったった時に揺れるやつ
		/// <summary>
		/// Cues starting with "all_" are voice lines, not sound effects.
		/// </summary>
		[Label("all_titleC_08")]
		voice_title,                   // わたし達の【～】戦隊～～~みんレジェ！ level1/level2
		[Label("all_change_05")]
		voice_sentaichange,            // 全キャラ共通でも良いし個別に設けても良いアイコン降臨時/変身時/純粋な変身完了時
		[Label("all_victory_01")]
		voice_victory,                 // battle victory
		[Label("all_rare_02")]
		voice_rare,                    // gasha ssrのある10連ガシャのゲートが出た時
		[Label("all_hero_03")]
		voice_hero,                    // 召喚時が欲しいです
		[Label("all_legend_01")]
		voice_legend,                  // レジェンド召喚時
	}

}
