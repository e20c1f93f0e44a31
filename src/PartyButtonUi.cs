/*
 * Shows one party's selectable button. Init stores the party id and loads a banner texture by that
 * id into a sprite, SetSelected shows the highlight only when the given id matches, and OnClick
 * forwards the stored id to the callback set through SetOnClickEvent.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Galmeza {
    public class PartyButtonUi : CustomMonoBehaviour {
        public int partyId { get; protected set; }

        private Action<int> ClickEvent = null;

        [SerializeField]
        Image banner;

        [SerializeField]
        Image selectImage;

        public void Init( int partyId ) {
            this.partyId = partyId;

            var bannerName = AssetBundleUtility.GetAssetBundlePath( AssetBundleType.partybanner, "party_banner_" + partyId );

            var tex = ResourceManager.GetAsset<Texture2D>( bannerName );
            // If no texture is returned, the banner keeps its current sprite.
            if ( tex != null ) {
                var sprite = Sprite.Create( tex, new Rect( 0, 0, tex.width, tex.height ), new Vector2( 0.5f, 0.5f ) );

                banner.sprite = sprite;
            }
        }

        public void SetSelected( int partyId ) {
            selectImage.gameObject.SetActive( this.partyId == partyId );
        }

        public bool IsSelected( ) {
            // Selection state is read from the highlight's own active flag, so no separate field
            // is kept.
            return selectImage.gameObject.activeSelf;
        }

        public void SetOnClickEvent( Action<int> ClickEvent ) {
            this.ClickEvent = ClickEvent;
        }

        public void OnClick( ) {
            if ( ClickEvent != null ) {
                ClickEvent( partyId );
            }
        }
    }
}
