/*
 * Fills one mission row whose reward is a legendia. Initialize clears term nodes from an earlier
 * call and reads the reward id from the mission's bonus JSON to show the legendia's number, name
 * and owned tint. It then turns the mission title into one TermsDiaNodeData per listed number, and
 * shows either the get button or a status label based on the clear flag. The get and dia handlers
 * pass the stored mission and legendia back through the callbacks kept by Initialize.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Galmeza
{
    public class RewardDiaNodeData : CustomMonoBehaviour
    {
    	[SerializeField]
    	LegendiaModel legendia;
    	
    	[SerializeField]
    	Text diaNumber;
    	
    	[SerializeField]
    	Text diaName;
    	
    	[SerializeField]
    	Text diaGetTerms;
    	
		[SerializeField]
		RectTransform termsParent;
		
		[SerializeField]
		GameObject termsPrefab;
		
		[SerializeField]
		GameObject missionStatus;
		
		[SerializeField]
		GameObject getButton;

		event Action<UserMissionDto> OnClickGetEvent;
		event Action<MLegendia> OnClickDiaEvent;

		/// <summary>
		/// Term nodes created by Initialize, kept so removeTermsObject can destroy them before the
		/// row is rebuilt.
		/// </summary>
		List<GameObject> addTermsObject = new List<GameObject>();

		MLegendia lgd;
        UserMissionDto recieveMissionData;

        public void Initialize (UserMissionDto missionData, Action<UserMissionDto> callback, Action<MLegendia> diaCallback){
        	removeTermsObject();
        	
        	recieveMissionData = missionData;
        	OnClickGetEvent = callback;
			OnClickDiaEvent = diaCallback;
			
			// 雛形のため非表示にしておく
			termsPrefab.SetActive(false);
			
			// Reset so that OnclickDia passes null when the master lookup below finds nothing.
			lgd = null;
			
			// A mission with no user record counts as flag 0, still in progress.
			int status = (missionData.tUserMission != null) ? missionData.tUserMission.clearFlag : 0;
			
			MissionReward missionReward = JsonUtility.DeserializeJson<MissionReward>(missionData.mMission.bonusInfo);
			
			// long.Parse throws if the reward id is not numeric, so bonusInfo must hold a numeric
			// id.
			long legendiaId = long.Parse(missionReward.id);

			// No、名前、獲得条件を表示する
			MLegendia mLgd = MasterDataLegendia.GetLegendiaData(legendiaId);
			if(mLgd != null){
				diaNumber.text = "No." + mLgd.lgdNo;
				diaName.text = mLgd.name;
				diaGetTerms.text = missionData.title;
				
				// ダイヤボタンの表示
				UserLgdDto userLgd = DeckManager.GetLegendia(mLgd);
				// Owned legendia are drawn at full colour, and unowned ones are dimmed to 20
				// percent.
				if(userLgd != null){
					legendia.color = new Color(1f, 1f, 1f);
				} else {
					legendia.color = new Color(0.2f, 0.2f, 0.2f);
				}
				legendia.SetLegendia(mLgd);
				lgd = mLgd;
			}
            
            string nostr = missionData.title;
            //	No.60/No.61を集めて 
            var nospos = nostr.IndexOf ("【No.");
            if (nospos > -1) {
                // The 4 characters removed past the match drop the bracket and No. For the title
                // 【No.60/No.61】を集めて this leaves 60/No.61】を集めて, and the next cut leaves 60/No.61,
                // which splits into 60 and No.61.
                nostr = nostr.Remove (0, nospos + 4);
            }
            //60/No.61を集めて 
            var termspos = nostr.IndexOf ("】を集めて");
            if (termspos > -1) {
                nostr = nostr.Remove (termspos);
            }
			//60/No.61 でlegendiaIDのリストとして取れる
			var termsList = nostr.Split(new char[]{'/'});
            var termslen = termsList.Length;
			if (termslen > 0) {
                for (int i = 0; i < termslen; i++) {
                    GameObject termsObject = GameObject.Instantiate (termsPrefab);
					termsObject.transform.SetParent (termsParent, false);
					termsObject.transform.localScale = Vector3.one;
					termsObject.SetActive (true);
					var termsDiaObj = termsObject.GetComponent<TermsDiaNodeData>();
					// Stripping No. turns each piece into digits, 60 and 61 here. A title without
					// these markers leaves text that int.Parse throws on.
					termsDiaObj.Initialize (int.Parse (termsList [i].Replace ("No.", "")), OnClickDiaEvent);
					addTermsObject.Add (termsObject);
                }
			}

			// Flag 1 means cleared but not yet claimed, and shows only the get button. Values
			// other than 0, 1 and 2 leave both objects as they were.
			switch(status){
				// クリア済みで受取ボタン表示
				case 2:
					getButton.gameObject.SetActive(false);
					missionStatus.SetActive(true);
					missionStatus.GetComponentInChildren<Text>().text = "受取済";
					break;
				case 1:
					missionStatus.gameObject.SetActive(false);
					getButton.SetActive(true);
					break;
				// クリア前
				case 0:
					getButton.gameObject.SetActive(false);
					missionStatus.SetActive(true);
					missionStatus.GetComponentInChildren<Text>().text = "進行中";
					break;
			}
        }

		public void removeTermsObject(){
			if(addTermsObject == null)
				return;
			
			int dataCount = addTermsObject.Count;
			for(int i = 0; i < dataCount; i++){
				// Destroy is deferred to the end of the frame, so the list is cleared right after
				// instead of waiting for the objects to vanish.
				GameObject.Destroy(addTermsObject[i]);
			}
			
			addTermsObject.Clear();
		}

		public void OnClickGet(){
			AtomSoundManager.PlaySe(SeCue.button_touch);

			if(OnClickGetEvent != null)
				OnClickGetEvent(recieveMissionData);
		}

		public void OnclickDia()
		{
			if (OnClickDiaEvent != null)
				OnClickDiaEvent(lgd);
		}
    }
}
