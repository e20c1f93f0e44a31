/*
 * Sends battle start, restart and end requests to the server and applies their results to shared
 * game state. Each public method builds a request queue pack, adds the battle request plus
 * refreshes of user, friend, chat, quest, item or deck data, and starts it. The response form goes
 * to a handler that updates BattleStageManager, DeckManager or the stored restart record, and the
 * pack's completion or error handler then calls the caller's callbacks. Callbacks are kept in
 * static fields, so each new request replaces those of the previous one.
 */
using System;
using System.Collections.Generic;

namespace Galmeza {
	public class BattleRequest {

		private BattleRequest() {}

		/// <summary>
		/// All request methods are static; this instance is reached through
		/// Singleton&lt;BattleRequest&gt;.
		/// </summary>
		public static BattleRequest Instance {
			get { return Singleton<BattleRequest>.Instance; }
		}

		/// <summary>
		/// End sends the integer value of the flag, so BATTLE is 0, BATTLE_CLEAR is 1 and
		/// COUNT_DOWN is 8; reordering the members changes what is sent.
		/// </summary>
		public enum Flag {
			 BATTLE = 0
            ,BATTLE_CLEAR
            ,BATTLE_GAME_OVER
            ,BATTLE_GIVE_UP
            ,BATTLE_RESET
            ,TIME_UP
            ,TIME_OVER
            ,BOSS_CLEAR
            ,COUNT_DOWN
		}

    	private static Action StartRequestCompleteAction;
		private static Action<ErrorDto> ErrorCompleteAction;
        /// <summary>
        /// 戦闘開始処理
        /// </summary>
		public static void Start(int stageId, int retryFlag, Action RequestComplete, Action<ErrorDto> RequestFailed = null) {
			// Starts with deck id 0.
			Start( stageId, 0, retryFlag, RequestComplete, RequestFailed );
		}

		public static void Start(int stageId, int deckId, int retryFlag, Action RequestComplete, Action<ErrorDto> RequestFailed = null) {
			var stage = MasterDataStage.GetStageData( stageId );
			var chapter = MasterDataChapter.GetChapterData( stage.chapterId );
			// Restart records are kept only for stages that are neither in BOSS mode nor in a
			// BOSS_SECRET chapter; a stage with no chapter data still gets one.
			if(stage.mode!=MStage.Mode.BOSS && (chapter==null || chapter.category != MChapter.Category.BOSS_SECRET)) {
				Restart restart = new Restart( stageId, deckId );
				Data.Save<Restart>( Data.Key.RESTART_STATE, restart );
			}

			// Cleared so that code treating a null info as no battle, such as the quest update
			// coroutine, stops until StartRequest sets the new start data.
			BattleStageManager.info = null;
			StartRequestCompleteAction = RequestComplete;
			ErrorCompleteAction = RequestFailed;
			RequestQueuePack reqQueuePack = Api.CreateReqeustQueuePack( StartRequestComplete, StartRequestFailed );

			RegistBattleStartDto regsiterEntity = new RegistBattleStartDto();
			regsiterEntity.stageId = stageId;
			regsiterEntity.retryFlag = retryFlag;
			regsiterEntity.deckId = deckId;

			// A first start clears stored battle records and handles the response with
			// StartRequest; a resumed start uses RestartRequest, which also refreshes deck data.
			// Any other flag adds no battle request, but the other requests in the pack still run.
			switch ( retryFlag ) {
				case ApiConst.BATTLE_START_FRIST:
					BattleRecordManager.Clear();
					Api.AddReqeustQueueData<BattleForm>( reqQueuePack, regsiterEntity, ( form ) => {
						StartRequest( form );
					} );
					break;
				case ApiConst.BATTLE_START_RES:
					Api.AddReqeustQueueData<BattleForm>( reqQueuePack, regsiterEntity, ( form ) => {
						RestartRequest( form );
					} );
					break;
			}

			ServerData.RequestAddDataPack( reqQueuePack, "stageid_" + stageId, SceneChangeManager.CurrentStageIndex );
			LogManager.RequestLog( reqQueuePack );
			PlayerManager.LoadUserInfo ( reqQueuePack );
			PlayerManager.showFriend ( reqQueuePack );
			PlayerManager.showChatConfig ( reqQueuePack );
			CooperationQuestManager.ShowUserQuest( reqQueuePack );
			// Festival party data is only requested when resuming.
			if (retryFlag == ApiConst.BATTLE_START_RES) {
				FestivalManager.ShowUserParty( reqQueuePack );
			}

			Api.StartReqeustQueuePack( reqQueuePack );
		}


		/// <summary>
		/// Stores the start data, copies every enemy card of every entry in listBattleDto into
		/// DeckManager, and sets the master stage. For stages that keep restart records, it marks
		/// the saved record as RESTART, creating one from the response's stage and deck if none was
		/// saved.
		/// </summary>
		static void StartRequest( BattleForm form ){
			BattleStageManager.info = form.battleStartDto;

			var enemyList = form.battleStartDto.listBattleDto;
			int enemyListCount = enemyList.Count;
			for ( int i = 0; i < enemyListCount; i++ ) {
				var unitList = enemyList[i].listEnemyDto;
				int unitListCount = unitList.Count;
				for ( int j = 0; j < unitListCount; j++ ) {
					DeckManager.UpdateUserCardDto( unitList[j].enemyCardDto );
				}
			}

			BattleStageManager.mStage = MasterDataStage.GetStageData( form.battleStartDto.stageId );

			var stage = MasterDataStage.GetStageData( form.battleStartDto.stageId );
			var chapter = MasterDataChapter.GetChapterData( stage.chapterId );
			if(stage.mode!=MStage.Mode.BOSS && (chapter==null || chapter.category != MChapter.Category.BOSS_SECRET)) {
				Restart restart = Data.Load<Restart>( Data.Key.RESTART_STATE, new Restart( form.battleStartDto.stageId, form.battleStartDto.deckId ) );
				restart.state = Galmeza.Restart.State.RESTART;
				Data.Save<Restart>( Data.Key.RESTART_STATE, restart );
			}
		}

		static void StartRequestFailed( ErrorDto errorDto ){
			// For these battle errors the saved restart record is reset to stage 0 and deck 0
			// before the caller's error callback runs, if there is one. Start, Restart and End all
			// use this handler.
			if (errorDto.errorType == ErrorTypeConst.ERR_BATTLE_V_ENERGY ||
                errorDto.errorType == ErrorTypeConst.ERR_BATTLE_CONSUME_ITEM ||
                errorDto.errorType == ErrorTypeConst.ERR_BATTLE_DECK_CARD ||
			    errorDto.errorType == ErrorTypeConst.ERR_BATTLE_REPEAT ||
                errorDto.errorType == ErrorTypeConst.ERR_BATTLE_FINISH ||
                errorDto.errorType == ErrorTypeConst.ERR_BATTLE_RESTART ||
                errorDto.errorType == ErrorTypeConst.ERR_BATTLE_NO_DATA ) {
				Data.Save<Restart>( Data.Key.RESTART_STATE, new Restart( 0, 0 ) );
			}

			//リクエストエラー画面の表示
			if(ErrorCompleteAction != null){
				ErrorCompleteAction.Invoke( errorDto );
			}
		}

		static void StartRequestComplete(){
			// Called without a null check, so Start needs a non-null RequestComplete.
			StartRequestCompleteAction.Invoke();
		}

        /// <summary>
        /// リスタート用戦闘開始処理
        /// </summary>
		public static void Restart( int stageId, Action RequestComplete, Action<ErrorDto> RequestFailed = null ) {
			// Unlike Start, this saves no restart record beforehand and adds no server data pack
			// entry. It also passes RequestComplete straight to the pack, so
			// StartRequestCompleteAction is left unchanged.
			BattleStageManager.info = null;
			ErrorCompleteAction = RequestFailed;
			RequestQueuePack reqQueuePack = Api.CreateReqeustQueuePack( RequestComplete, StartRequestFailed );
			RegistBattleRestartDto registerEntity = new RegistBattleRestartDto();
			registerEntity.stageId = stageId;

			Api.AddReqeustQueueData<BattleForm>( reqQueuePack, registerEntity, ( form ) => {
				RestartRequest( form );
			} );

			LogManager.RequestLog( reqQueuePack );
			PlayerManager.LoadUserInfo ( reqQueuePack );
			PlayerManager.showFriend ( reqQueuePack );
			PlayerManager.showChatConfig ( reqQueuePack );
			CooperationQuestManager.ShowUserQuest( reqQueuePack );
			FestivalManager.ShowUserParty( reqQueuePack );

			Api.StartReqeustQueuePack( reqQueuePack );
		}

		static void RestartRequest( BattleForm form ){
			// Applies the start data first, then replaces the user's card, Lgd and deck lists with
			// those in battleUserDto.
			StartRequest( form );

			BattleUserDto battleUserDto = form.battleUserDto;
			DeckForm deckForm = new DeckForm();
			deckForm.listUserCardDto = battleUserDto.listUserCardDto;
			deckForm.listUserLegendiaDto = battleUserDto.listUserLgdDto;
			deckForm.listUserDeckDto = battleUserDto.listUserDeckDto;
			DeckManager.CardsUpdate( deckForm );
			DeckManager.LgdsUpdate( deckForm );
			DeckManager.AllDeckUpdate( deckForm );
		}


		private static Action<BattleForm> EndRequestCompleteAction;
		/// <summary>
		/// Holds the end response between EndRequest and EndRequestComplete.
		/// </summary>
		private static BattleForm endBattleForm;
        /// <summary>
        /// 戦闘終了処理
        /// </summary>
		/// <param name="stageId">Stage identifier.</param>
		/// <param name="flag">Flag.</param>
		/// <param name="playTime">Play time.</param>
		/// <param name="RequestComplete">Request complete.</param>
		/// <param name="RequestFailed">Request failed.</param>
        public static void End( int stageId, Flag flag, float playTime, Action<BattleForm> RequestComplete, Action<ErrorDto> RequestFailed = null ) {
			// Stores the current deck's level-up data in DeckLvUpDialog.prevDeck, or null when
			// there is no current deck, before any request is sent.
			DeckLvUpDialog.prevDeck = DeckManager.GetCurrentDeckData () != null ? DeckManager.GetCurrentDeckData ().mDeckLevelUp : null;
			// Saved before ToJson below so the clear time is part of the battle record that is
			// sent.
			BattleRecordManager.Save( "CLEAR_TIME", playTime );

			EndRequestCompleteAction = RequestComplete;
			ErrorCompleteAction = RequestFailed;
			RequestQueuePack reqQueuePack = Api.CreateReqeustQueuePack( EndRequestComplete, StartRequestFailed );

			RegistBattleClearDto registerEntity = new RegistBattleClearDto();
			registerEntity.stageId = stageId;
			registerEntity.battleFlag = ( int )flag;
			registerEntity.battleRecord = BattleRecordManager.ToJson();
			registerEntity.continueQuantity = 0;	//後でコンティニュー時に使われるようになるかもしれないので、念のため0送信
			Api.AddReqeustQueueData<BattleForm>( reqQueuePack, registerEntity, ( form ) => {
				EndRequest( form );
			} );

			//----更新系リクエストはAPIのallowFromTowerPvpフラグをチェックして下さい
			if ( flag == BattleRequest.Flag.BATTLE_CLEAR && stageId == TutorialManager.TutorialStageId_Movie1 ) {
				TutorialManager.TutorialMovieEnd( reqQueuePack );
			} else if ( flag == BattleRequest.Flag.BATTLE_CLEAR && stageId == TutorialManager.TutorialStageId_1 ) {
				TutorialManager.TutorialStage1End( reqQueuePack );
			} else if ( flag == BattleRequest.Flag.BATTLE_CLEAR && stageId == TutorialManager.TutorialStageId_2 ) {
				TutorialManager.TutorialStage2End( reqQueuePack );
			} else if ( flag == BattleRequest.Flag.BATTLE_CLEAR && stageId == TutorialManager.TutorialStageId_3 ) {
				TutorialManager.TutorialStage3End( reqQueuePack );
			} else if ( flag == BattleRequest.Flag.BATTLE_CLEAR && stageId == TutorialManager.TutorialStageId_Movie2 ) {
				TutorialManager.TutorialMovie2End( reqQueuePack );
			}

			//----更新系リクエストはAPIのallowFromTowerPvpフラグをチェックして下さい
			LogManager.RequestLog( reqQueuePack );
			// A BATTLE_RESET skips the event, mission and user info refreshes; item and deck
			// reloads are queued for every flag.
			if ( flag != BattleRequest.Flag.BATTLE_RESET ) {
				WarsManager.RequestShowEvent( reqQueuePack );
				AllMissionManager.RequestShowMission( reqQueuePack );
				PlayerManager.LoadUserInfo( reqQueuePack );
			}

			//----更新系リクエストはAPIのallowFromTowerPvpフラグをチェックして下さい
			PlayerManager.LoadUserItem ( reqQueuePack );
			DeckManager.LoadDecks ( reqQueuePack );

			Api.StartReqeustQueuePack( reqQueuePack );

            //戦闘ごとにクエストへダメージ情報通知
            if ( RealTimeQuestManager.IsQuest() ) {
                // Published right after the pack is started, without waiting for its result. It
                // uses the stage id as the boss id and the recorded boss damage, or 0 if none was
                // saved.
                RealTimeQuestManager.PublishBattleDamage( new QuestRoomDamageJson() {
                    bossId = stageId, 
                    damage = BattleRecordManager.Load<int>("DAMAGE_BOSS", 0)
                } );
            }
		}

		static void EndRequest( BattleForm form ) {
			endBattleForm = form;

			// Missing bonus lists become empty lists, so the form passed to the callback always
			// holds all three bonus lists.
			if ( endBattleForm.battleClearDto.listBossBonusDto == null ) {
				endBattleForm.battleClearDto.listBossBonusDto = new List<BonusDto>();
			}

			if ( endBattleForm.battleClearDto.listDropBonusDto == null ) {
				endBattleForm.battleClearDto.listDropBonusDto = new List<BonusDto>();
			}

			if ( endBattleForm.battleClearDto.listStageClearBonusDto == null ) {
				endBattleForm.battleClearDto.listStageClearBonusDto = new List<BonusDto>();
			}

			if ( endBattleForm.battleClearDto.levelUpUserDeckDto != null ) {
				DeckManager.DeckCardUpdate( endBattleForm.battleClearDto.levelUpUserDeckDto );
			}
		}

		static void EndRequestComplete() {
			// A finished battle clears the restart record to stage 0 and deck 0, and then the
			// stored response form goes to the caller.
			Data.Save<Restart>( Data.Key.RESTART_STATE, new Restart( 0, 0 ) );
			EndRequestCompleteAction( endBattleForm );
		}
	}
}
