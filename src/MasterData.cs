using System;

namespace Galmeza
{
    // アビリティマスタ
    [Serializable]
    public class MAbility
    {
        /// <summary>
        /// Ability master record: one row per abilityId with the text to show.
        /// </summary>
        public long serialVersionUID;
        public int abilityId; // アビリティID
        public string name; // アビリティ名
        public string description; // 説明
    }

    // アビリティ効果マスタ
    [Serializable]
    public class MAbilityEffect
    {
        /// <summary>
        /// Ability effect master: effectId picks the effect, and its five arguments are kept as
        /// strings for the effect to read.
        /// </summary>
        public long serialVersionUID;
        public int abefId; // アビリティ効果ID
        public int abefTxtId; // アビリティ効果テキストID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public string effectArg4; // 効果詳細4
        public string effectArg5; // 効果詳細5
    }

    // アビリティ効果テキストマスタ
    [Serializable]
    public class MAbilityEffectText
    {
        /// <summary>
        /// Text linked to an effect through abefTxtId.
        /// </summary>
        public long serialVersionUID;
        public int abefTxtId; // アビリティ効果テキストID
        public string name; // アビリティ名
        public string description; // 説明
    }

    // カード_属性マスタ
    [Serializable]
    public class MAttribute
    {
        /// <summary>
        /// Attribute master: maps attrId to a display name.
        /// </summary>
        public int attrId; // 属性ID
        public string name; // 属性名
    }
    
    // 課金マスタ
    [Serializable]
    public class MBilling
    {
        /// <summary>
        /// Billing master: one row per product for each platform and country. enableFlag and the
        /// begin and end times decide when the product is offered.
        /// </summary>
        public int billingId; // 課金ID
        public string platform; // プラットフォーム
        public string platformProductId; // プラットフォーム商品ID
        public string country; // 国
        public int price; // 価格
        public string productName; // 商品名
        public string productDesc; // 商品説明
        public string productInfo; // 商品詳情
        public string adjustToken; // Adujustトークン
        public int enableFlag; // 有効On/Off
        public long beginTime; // 開催開始日時
        public long endTime; // 開催終了日時
        public string limitedInfo; // 終了表記
        public string imgFile; // ボタン画像
    }

    // カードマスタ
    [Serializable]
    public class MCard
    {
        /// <summary>
        /// Card master. Card ids are long, with a string copy in strCid, and the list fields such
        /// as classIds, abilityIds and abefIds are stored as single strings.
        /// </summary>
        public long cid; // // カードID
        public string strCid; // // string記録カードID
        /// <summary>
        /// Links the card to MCharacter.chid.
        /// </summary>
        public long chid; // chid
        public int cardNo; // カード番
        public int productId; // 商品ID
        public string name; // カード名
        public int sChangeFlag; // 戦隊チェンジフラグ
        public int rarity; // レアリティ
        public int cost; // コスト
        public int costMin; // ミニマムコスト
        public int limitLevel; // 最大レベル
        public int lvTable; // 経験値テーブル
        public int exp; // 経験値
        public int awkTable; // 覚醒テーブル
        public int hpMax; // 最大HP
        public int hpMin; // 最小HP
        public int atkMax; // 最大攻撃力
        public int atkMin; // 最小攻撃力
        public int defMax; // 最大防御力
        public int defMin; // 最小防御力
        public int spdMax; // 最大素早さ
        public int spdMin; // 最小素早さ
        public string classIds; // クラスIDリスト
        /// <summary>
        /// Up to four normal attacks and two special moves. Each has a skill id, a weapon motion id
        /// (MWeaponMotion.wmid) and a weapon attribute.
        /// </summary>
        public int bsid1; // 通常攻撃スキルID1
        public int bswmId1; // 武器モーションID1
        public int bswAttribute1; // 武器属性ID1
        public int bsid2; // 通常攻撃スキルID2
        public int bswmId2; // 武器モーションID2
        public int bswAttribute2; // 武器属性ID2
        public int bsid3; // 通常攻撃スキルID3
        public int bswmId3; // 武器モーションID3
        public int bswAttribute3; // 武器属性ID3
        public int bsid4; // 通常攻撃スキルID4
        public int bswmId4; // 武器モーションID4
        public int bswAttribute4; // 武器属性ID4
        public int ssid1; // 必殺技スキルID1
        public int sswmId1; // 必殺武器モーションID1
        public int sswAttribute1; // 必殺武器属性ID1
        public int ssid2; // 必殺技スキルID2
        public int sswmId2; // 必殺武器モーションID2
        public int sswAttribute2; // 必殺武器属性ID2
        public int psvId; // 常時発動効果ID
        public string movieFile; // 動画ファイル名DEL
        public int premiumFlag; // プレミアムフラグ
        public string abilityIds; // アビリティIDリスト
        public string abefIds; // アビリティ効果IDリスト
    }

    // カード覚醒マスタ
    [Serializable]
    public class MCardAwaken
    {
        /// <summary>
        /// Card awakening master row, matched by color, rarity and attribute.
        /// </summary>
        public int cawkId; // 覚醒ID
        public int color; // 色
        public int rarity; // レアリティ
        public int attrId; // 属性
        public int awkFlag; // 覚醒判定フラグ
        public string cawkEffectInfo; // 覚醒効果
        public string awakenInfo; // 覚醒国別情報
        public int mana; // マナ
        public int awkTable; // 経験値テーブル
    }

    // カード覚醒効果マスタ
    [Serializable]
    public class MCardAwakenEffect
    {
        /// <summary>
        /// Stat changes applied by an awakening effect; the values are amounts added to or taken
        /// from each stat.
        /// </summary>
        public int cawkEffectId; // // 覚醒効果ID
        public int hp; // HP増減値
        public int atk; // 攻撃力増減値
        public int def; // 防御力増減値
        public int spd; // 素早さ増減値
        public int spAwkFlag; // 特別増減判定フラグ
    }

    // カードレベルアップマスタ
    [Serializable]
    public class MCardLevelUp
    {
        /// <summary>
        /// Total experience needed to reach each level, for each rarity and experience table.
        /// </summary>
        public int clvId; // レベルアップID
        public int level; // Lv
        public int rarity; // レアリティ
        public int totalExp; // 必要経験値
        public int mana; // マナ
        public int lvTable; // 経験値テーブル
    }

    // チェインマスタ
    [Serializable]
    public class MChain
    {
        /// <summary>
        /// Chain master: up to three target ids and the skill that fires when the chain condition
        /// is met.
        /// </summary>
        public int chainId; // チェインID
        public string name; // チェイン名
        public int target; // 対象カウント
        public int quantity; // 枚数
        public long targetId1; // 対象ID1
        public long targetId2; // 対象ID2
        public long targetId3; // 対象ID3
        public int category; // スキルカテゴリ
        public int skillId; // スキルID
    }

    // チャプタマスタ
    [Serializable]
    public class MChapter
    {
        /// <summary>
        /// The values of category.
        /// </summary>
        public static class Category
        {
            public const int BOSS_SECRET = 3;
        }

        /// <summary>
        /// Chapter master. The open and clear conditions are kept as strings.
        /// </summary>
        public int chapterId; // チャプタID
        public int category; // カテゴリ
        public string name; // チャプタ名
        public string description; // 説明
        public int rankFlag; // ランク計算フラグ
        public string openCondition; // 開放条件
        public string clearCondition; // クリア条件

    }

    // キャラクターマスタ
    [Serializable]
    public class MCharacter
    {
        /// <summary>
        /// Character master. The long chid is also kept as a string in strChid, and the model and
        /// weapon fields are file names.
        /// </summary>
        public long chid; // キャラクターID
        public string strChid; // string記録キャラID
        public int sid; // 戦隊ID
        public string name; // キャラ名
        public int sex; // 性別
        public int color; // 色
        public int position; // ポジション
        public int scMemberFlag; // メンバーフラグ
        public string model; // モデル・戦隊変身用
        public int listOrder; // 一覧並び順
        public string person; // 人物像
        public int havingWFlag; // 武器保持フラグ
        public string havingWModel1; // 武器保持モデルファイル1
        public string havingWModel2; // 武器保持モデルファイル2
        public int sHavingWFlag; // 戦隊変身用-武器保持フラグ
        public string sHavingWModel1; // 戦隊変身用-武器保持モデルファイル1
        public string sHavingWModel2; // 戦隊変身用-武器保持モデルファイル2
        public int claimingFlag; // 決めポーズフラグ
        public string claimingMotion; // 決めポーズモーションID
        public int vPoseOrder; // 決めポーズ時の人数順
        public int deckOrder; // 選択時デッキの並び順
    }

    // クラスマスタ
    [Serializable]
    public class MClass
    {
        /// <summary>
        /// Class master: maps classId to a name, matched against MCard.classIds.
        /// </summary>
        public int classId; // クラスID
        public string name; // クラス名
    }

    // CPKFileマスタ
    [Serializable]
    public class MCpkFile
    {
        /// <summary>
        /// Asset file master. useFlag marks whether the file is used.
        /// </summary>
        public int cpkId; // CPKID
        public string type; // 素材の種類
        public string name; // ファイル名
        public int useFlag; // 利用判定フラグ
    }

    // デッキマスタ
    [Serializable]
    public class MDeck
    {
        /// <summary>
        /// Deck master: the fixed and initial id lists are stored as single strings.
        /// </summary>
        public int deckId; // デッキID
        public string name; // デッキ名
        public int limitLevel; // 最大レベル
        public string fixSids; // 固定検索戦隊ID
        public string fixLgdIds; // 固定レジェンディアID
        public long initStartCid; // 開始枚数
        public string initCids; // 初期化カードID
        public string initLgdIds; // 初期化レジェンディアID
        public string description; // 説明
        public int deckType; // デッキタイプ
    }

    // デッキレベルアップマスタ
    [Serializable]
    public class MDeckLevelUp
    {
        /// <summary>
        /// Limits for each deck level: card count, soul, gadget slots and legend slots.
        /// </summary>
        public long dlvId; // デッキレベルアップID
        public int deckId; // デッキID
        public int level; // レベル
        public int cardMax; // 所持カードMAX
        public int galmezaMax; // 戦隊MAX(全て)
        public int initSoul; // 初期魂
        public int soulMax; // 最大魂
        public int powerMax; // 最大ガジェットスロット
        public int addPower; // 消費ガジェット増減値
        public int lgdSlotMax; // レジェンド最大消費数
        public string lvDescription; // レベル解放条件
        public string levelUpInfo; // アイコン上部テキスト
    }

    // 外部パラメータマスタ
    [Serializable]
    public class MExternalConst
    {
        /// <summary>
        /// External parameters: each value is stored as a string under a type, and the reader
        /// converts it.
        /// </summary>
        public int exConstId; // 外部パラメータID
        public string type; // タイプ
        public string value; // 値
    }

    // ガードブレイクマスタ
    [Serializable]
    public class MGuardBreak
    {
        /// <summary>
        /// Guard break master: effectId with five string arguments, the same layout as the other
        /// effect masters.
        /// </summary>
        public int gdbkId; // ガードブレイクID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public string effectArg4; // 効果詳細4
        public string effectArg5; // 効果詳細5

    }

    // 英雄力メッセージマスタ
    [Serializable]
    public class MHeroPowerMsg
    {
        /// <summary>
        /// Hero power messages, selected by the heroPower value.
        /// </summary>
        public int hpMsgId; // メッセージID
        public int heroPower; // 英雄力
        public string title; // タイトル
        public string message; // メッセージ
        public string bonusInfo; // 報酬
    }

    // アイテムマスタ
    [Serializable]
    public class MItem
    {
        /// <summary>
        /// Item master. The flags control whether an item can be used and whether it is shown, and
        /// limitHavingQuantity caps how many can be held.
        /// </summary>
        public int iid; // アイテムID
        public string name; // アイテム名
        public string description; // 説明
        public int itemEffectId; // アイテム効果ID
        public int useFlag; // 使用判定フラグ
        public int visibleFlag; // 表示判定フラグ
        public int limitHavingQuantity; // 制限所持数
        public int listOrder; // 一覧並び順
        public string beforeMsg; // アイテム使用前メッセージ
        public string afterMsg; // アイテム使用後メッセージ
        public int eventId; // イベントID
    }

    // アイテム効果マスタ
    [Serializable]
    public class MItemEffect
    {
        /// <summary>
        /// Item effect: links itemEffectId to an effect and its arguments.
        /// </summary>
        public int itemEffectId; // アイテム効果ID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public string effectArg4; // 効果詳細4
        public string effectArg5; // 効果詳細5
    }

    // レジェンディアマスタ
    [Serializable]
    public class MLegendia
    {
        /// <summary>
        /// Legendia master. Most links to other masters are id lists stored as single strings.
        /// </summary>
        public int lgdId; // レジェンディアID
        public string name; // レジェンディア名
        public int sid; // 戦隊ID
        public string sids; // 戦隊IDリスト
        public string attrIds; // 属性リスト(特性)
        public string attrQuantities; // 属性リスト(個数)
        public int rarity; // レアリティ
        public int lgdNo; // レジェンディア管理番号
        public string hint; // ヒント
        public string description; // 説明文
        public string rDescription; // 放棄時説明文
        public string eDescription; // 装備時説明文
        public string eDescription1; // 説明文H
        public string eDescription2; // 説明文J
        public int lgdType; // レジェンディアタイプ
        public int hvStgType; // ハイパー用対象ステージタイプ
        public string lgdHvEffectIds; // レジェンディアハイパー効果IDリスト
        public string lgdHvTargetIds; // レジェンディアハイパー対象IDリスト
        public string lgdKpEffectIds; // レジェンディアキープ効果IDリスト
        public string lgdKpTargetIds; // レジェンディアキープ対象IDリスト
        public string lgdReleaseIds; // 解放条件IDリスト
        public string lgdCondIds; // 出現条件IDリスト
        public string lgdTargetIds; // 消耗対象IDリスト
        public string lgdEffectIds; // スキル効果IDリスト
        public int actFlag; // 使用中フラグ
        public string condInfo; // 出現条件情報
    }

    // レジェンディア条件マスタ
    [Serializable]
    public class MLegendiaCondition
    {
        /// <summary>
        /// Legendia condition row: condId with two string arguments.
        /// </summary>
        public int lgdCondId; // レジェンディア条件ID
        public int condId; // 条件ID
        public string condArg1; // 条件詳細1
        public string condArg2; // 条件詳細2
    }

    // レジェンディア効果マスタ
    [Serializable]
    public class MLegendiaEffect
    {
        /// <summary>
        /// Legendia effect row: effectId with three string arguments.
        /// </summary>
        public int lgdEffectId; // レジェンディア効果ID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
    }

    // レジェンディアハイパー効果マスタ
    [Serializable]
    public class MLegendiaHvEffect
    {
        /// <summary>
        /// Hyper effect row; limitLevel caps its level.
        /// </summary>
        public int lgdHvEffectId; // レジェンディアハイパー効果ID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public int limitLevel; // 最大レベル
    }

    // レジェンディアレベルアップマスタ
    [Serializable]
    public class MLegendiaLevelUp
    {
        /// <summary>
        /// Legendia level table: total experience needed at each level.
        /// </summary>
        public int lgdLvId; // レベルアップID
        public int level; // Lv
        public int rarity; // レアリティ
        public int totalExp; // 合計必要経験値
        public int mana; // マナ
        public int lvTable; // 経験テーブル
    }

    // レジェンディア対象マスタ
    [Serializable]
    public class MLegendiaTarget
    {
        /// <summary>
        /// Legendia target row: targetId with three string arguments.
        /// </summary>
        public int lgdTargetId; // レジェンディア対象ID
        public int targetId; // 対象ID
        public string targetArg1; // 対象詳細1
        public string targetArg2; // 対象詳細2
        public string targetArg3; // 対象詳細3
    }

    // ミッションマスタ
    [Serializable]
    public class MMission
    {
        /// <summary>
        /// Mission master. The week and daily flags and the cycle settings control how a mission
        /// repeats.
        /// </summary>
        public int missionId; // ミッションID
        public int eventId; // イベントID
        public string openCond; // 開示条件
        public int weekFlag; // 週イベント判定フラグ
        public int dailyFlag; // 日イベント判定フラグ
        public string title; // タイトル
        public string bonusInfo; // 報酬
        public int cycleFlag; // ループ判定フラグ
        public int cycleQuantity; // ループ回数
        public int clearCondType; // クリア条件
        public string clearCondInfo; // クリア条件情報
        public int listOrder; // 一覧並び順
    }

    // NGワードマスタ
    [Serializable]
    public class MNgWord
    {
        /// <summary>
        /// Blocked-word list entry.
        /// </summary>
        public int nwId; // NG単語  ID
        public string ngWord; // NG単語
    }

    // 部マスタ
    [Serializable]
    public class MParty
    {
        /// <summary>
        /// Party master; lvTable selects the MPartyLevelUp rows.
        /// </summary>
        public int partyId; // 部ID
        public string name; // 部名
        public int color; // 属性
        public int lvTable; // 経験テーブル
    }

    // 部レベルアップマスタ
    [Serializable]
    public class MPartyLevelUp
    {
        /// <summary>
        /// Party level table: cumulative experience needed and reward text for each level.
        /// </summary>
        public int plvId; // レベルアップID
        public int level; // Lv
        public int totalExp; // 累計経験値
        public int lvTable; // 経験テーブル
        public string bonusInfo; // 部達成報酬テキスト
    }

    // 常時発動スキルマスタ
    [Serializable]
    public class MPassive
    {
        /// <summary>
        /// Passive skill, linked to MCard.psvId. Its condition and effect ids are stored as string
        /// lists.
        /// </summary>
        public int psvId; // 常時発動効果ID
        public string name; // 名前
        public string description; // 説明
        public string psvCondIds; // 発動条件IDリスト
        public string psvEffectIds; // スキル効果IDリスト
    }

    // 常時発動スキル条件マスタ
    [Serializable]
    public class MPassiveCondition
    {
        /// <summary>
        /// Passive condition row: condId with four string arguments.
        /// </summary>
        public int psvCondId; // 常時発動スキル条件ID
        public int condId; // 条件ID
        public string condArg1; // 条件詳細1
        public string condArg2; // 条件詳細2
        public string condArg3; // 条件詳細3
        public string condArg4; // 条件詳細4
    }

    // 常時発動スキル効果マスタ
    [Serializable]
    public class MPassiveEffect
    {
        /// <summary>
        /// Passive effect row: effectId with four string arguments.
        /// </summary>
        public int psvEffectId; // 常時発動スキル効果ID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public string effectArg4; // 効果詳細4
    }

    // 戦隊マスタ
    [Serializable]
    public class MGalmeza
    {
        /// <summary>
        /// Galmeza master; possibleQuantity is the number of members it supports.
        /// </summary>
        public int sid; // 戦隊ID
        public int scid; // 戦隊クラス
        public string name; // 戦隊名
        public int possibleQuantity; // 対応人数
        public int attrId; // 属性ID
        public int listOrder; // 一覧並び順
    }

    // セリフマスタ
    [Serializable]
    public class MSerif
    {
        /// <summary>
        /// Lines spoken by a character, linked through the long chid.
        /// </summary>
        public long serifId; // セリフID
        public long chid; // キャラクターID
        public string serif; // セリフ
        public int useFlag; // ランダム判定フラグ
    }

    // ショップマスタ
    [Serializable]
    public class MShop
    {
        /// <summary>
        /// Shop master: each entry is shown between beginTime and endTime.
        /// </summary>
        public long shopId; // ショップID
        public int eventId; // イベントID
        public int goodsId; // グッズID
        public string name; // 名前
        public string description; // 説明
        public string goodsInfo; // 商品情報
        public string valueInfo; // お得情報
        public long beginTime; // 開催開始日時
        public long endTime; // 開催終了日時
        public string limitedInfo; // 終了表記
        public int listOrder; // 一覧並び順
    }

    // スキルマスタ
    [Serializable]
    public class MSkill
    {
        /// <summary>
        /// Skill master. The condition, effect and level links are id lists stored as single
        /// strings.
        /// </summary>
        public int skillId; // スキルID
        public string name; // スキル名
        public int type; // スキルタイプ
        public int cost; // コスト
        public string description; // 説明
        public int ct; // リチャージタイム
        public string ssUseCondIds; // 必殺の条件IDリスト
        public string skillCondIds; // スキル発動条件IDリスト
        public string skillEffectIds; // スキル効果IDリスト
        public string addEffectIds; // 追加効果IDリスト
        public int target; // 対象
        public string skillLevelIds; // スキルレベルIDリスト
        public int limitLevel; // 最大レベル
        public int spLinkFlag; // 特別連続発動チェックフラグ
    }

    // スキル発動条件マスタ
    [Serializable]
    public class MSkillCondition
    {
        /// <summary>
        /// Skill condition row; its arguments are stored together in one string.
        /// </summary>
        public int skillCondId; // スキル発動条件ID
        public int condId; // 条件ID
        public string condArgs; // 条件詳細リスト
    }

    // スキル効果マスタ
    [Serializable]
    public class MSkillEffect
    {
        /// <summary>
        /// Skill effect row: seven string arguments, the most of any effect master.
        /// </summary>
        public int skillEffectId; // スキル効果ID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public string effectArg4; // 効果詳細4
        public string effectArg5; // 効果詳細5
        public string effectArg6; // 効果詳細6
        public string effectArg7; // 効果詳細7
    }

    // スキルレベルマスタ
    [Serializable]
    public class MSkillLevel
    {
        /// <summary>
        /// Skill level row: effectId with three string arguments.
        /// </summary>
        public int skillLevelId; // スキルレベルID
        public string description; // 説明
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
    }

    // 特別効果マスタ
    [Serializable]
    public class MSpecialEffect
    {
        /// <summary>
        /// Special effect for a chapter, applied between beginTime and endTime.
        /// </summary>
        public int spEffectId; // 特別効果ID
        public int chapterId; // チャプタID
        public int spFlag; // 適用判定フラグ
        public int spId; // 特別対象ID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public int target; // 対象
        public string targetIds; // 対象IDリスト
        public string limitInfo; // 制限表記
        public long beginTime; // 適用開始日時
        public long endTime; // 適用終了日時
    }

    // 必殺条件マスタ
    [Serializable]
    public class MSsUseCondition
    {
        /// <summary>
        /// Special-move use condition: condId with three string arguments.
        /// </summary>
        public int ssUseCondId; // 必殺条件ID
        public int condId; // 条件ID
        public string condArg1; // 条件詳細1
        public string condArg2; // 条件詳細2
        public string condArg3; // 条件詳細3
    }

    // ステージマスタ
    [Serializable]
    public class MStage
    {
        /// <summary>
        /// The values of mode.
        /// </summary>
        public static class Mode
        {
            public const int BOSS = 2;
        }

        /// <summary>
        /// Stage master. Most links and rewards are stored as strings, and nextStageId links to the
        /// following stage.
        /// </summary>
        public int stageId; // ステージID
        public int chapterId; // チャプタID
        public string name; // ステージ名
        public string description; // 説明
        public string openCondition; // 開放条件
        public string visibleCondition; // 表示条件
        public string endCondition; // 終了条件
        public int rank; // ランク
        public int level; // 総合レベル
        public int stgType; // ステージタイプ
        public int mode; // バトル種別
        public int deckId; // デッキID
        public string restrictSids; // レストリクト戦隊IDリスト
        public string sgIds; // ステージギミックIDリスト
        public int energy; // スタミナ
        public int exp; // 獲得経験値
        public string dropInfo; // ドロップ情報
        public string firstBonusInfo; // 初回ボーナス情報
        public string clearBonusInfo; // 実績報酬情報
        public string consumeInfo; // 消費アイテム情報
        public string bossInfo; // ボス情報
        public string extraInfo; // 隠し報酬情報
        public int nextStageId; // 次のステージID
        public string transitionInfo; // 遷移情報
        public string productionFile; // 演出ファイル
        public int autoLimitFlag; // オートチェック判定フラグ
        public int mulliganFlag; // マリガンあり判定フラグ
        public int scGaugeFlag; // 戦隊チェンジゲージ判定フラグ
        public string limitInfo; // 制限情報
        public string loadingFile; // ローディングファイル
        public string havingInfo; // 持ち込み
        public string forbiddenSids; // フォービドン戦隊IDリスト
        public int timeAttackFlag; // タイムアタック判定フラグ
    }

    // ステージギミックマスタ
    [Serializable]
    public class MStageGimmick
    {
        /// <summary>
        /// Stage gimmick: links its effect, condition and target rows by id lists.
        /// </summary>
        public int sgId; // ステージギミックID
        public string sgEffectIds; // 効果IDリスト
        public string sgCondIds; // 条件IDリスト
        public string sgTargetIds; // 対象IDリスト
    }

    // ステージギミック条件マスタ
    [Serializable]
    public class MStgGimmickCondition
    {
        /// <summary>
        /// Gimmick condition row: condId with four string arguments.
        /// </summary>
        public int sgCondId; // ステージギミック条件ID
        public int condId; // 条件ID
        public string condArg1; // 条件詳細1
        public string condArg2; // 条件詳細2
        public string condArg3; // 条件詳細3
        public string condArg4; // 条件詳細4
    }

    // ステージギミック効果マスタ
    [Serializable]
    public class MStgGimmickEffect
    {
        /// <summary>
        /// Gimmick effect row: effectId with five string arguments.
        /// </summary>
        public int sgEffectId; // ステージギミック効果ID
        public int effectId; // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public string effectArg4; // 効果詳細4
        public string effectArg5; // 効果詳細5
    }

    // ステージギミック対象マスタ
    [Serializable]
    public class MStgGimmickTarget
    {
        /// <summary>
        /// Gimmick target row: targetId with four string arguments.
        /// </summary>
        public int sgTargetId; // ステージギミック対象ID
        public int targetId; // 対象ID
        public string targetArg1; // 対象詳細1
        public string targetArg2; // 対象詳細2
        public string targetArg3; // 対象詳細3
        public string targetArg4; // 対象詳細4
    }

    // V.Gadgetマスタ
    [Serializable]
    public class MVGadget
    {
        /// <summary>
        /// V.Gadget master, linked to a card through the long cid.
        /// </summary>
        public int vgId; // V.GadgetID
        public string name; // ギミック名
        public string description; // 説明
        public int vgsId; // V.Gadget Sort ID
        public int rank; // ランク
        public long cid; // カードID
        public string vgEffectIds; // 効果IDリスト
    }

    // V.Gadget効果マスタ
    [Serializable]
    public class MVGadgetEffect
    {
        /// <summary>
        /// V.Gadget effect row: effectId with five string arguments.
        /// </summary>
        public int vgEffectId; // VGadget効果
        public int effectId; // // 効果ID
        public string effectArg1; // 効果詳細1
        public string effectArg2; // 効果詳細2
        public string effectArg3; // 効果詳細3
        public string effectArg4; // 効果詳細4
        public string effectArg5; // 効果詳細5
    }

    // 武器モーションマスタ
    [Serializable]
    public class MWeaponMotion
    {
        /// <summary>
        /// Weapon motion master, referenced by the motion ids in MCard. The models and motions are
        /// stored as strings.
        /// </summary>
        public int wmid; // 武器モーションID
        public string wModel1; // 武器モデルファイル1
        public string wModel2; // 武器モデルファイル2
        public string wName; // 武器名称
        public string uName; // 使用者名
        public int wHideFlag; // 武器隠しフラグ
        public string waitMotion; // 待機モーションID
        public string moveMotion; // 移動モーションID
        public string attackMotion; // 攻撃モーションID
        public string otherMotion; // その他モーションID
        public int notHavingWFlag; // 武器非所持フラグ
        public int spMoveFlag; // 特殊移動フラグ
    }

    // ホワイトワードマスタ
    [Serializable]
    public class MWhiteWord
    {
        /// <summary>
        /// Allowed-word list entry.
        /// </summary>
        public int wwId; // ホワイト単語ID
        public string whiteWord; // ホワイト単語
    }
}
