namespace Galmeza
{
	/// <summary>
	/// Colour options for a medal's edge. Red is 0, the default.
	/// </summary>
	public enum MedalEdgeColor
	{
		Red,
		Blue,
		Green,
		Yellow,
		Pink,
		Gold,
	}

	/// <summary>
	/// Settings enums for the particle system. Their member order sets the values, so data stored
	/// as integers depends on it.
	/// </summary>
	public static class GarbezaParticleSystem
	{
		/// <summary>
		/// 0.パーティクルの基本生成方法
		/// </summary>
		public enum eSettingType{
			PRESET,
			MANUAL,
		};

		/// <summary>
		/// 0.パーティクルの基本生成方法
		/// </summary>
		public enum eGenType{
			GTYPE_PARTICLE,
			GTYPE_EMITTER,
		};

		/// <summary>
		/// Only one reduction type exists, TIME_ONLY, with value 0.
		/// </summary>
		public enum eReductionType{
			TIME_ONLY,
		};


		/// <summary>
		/// 1.発生体（エミッタ）の形状
		/// </summary>
		public enum eShapeType{
			POINT,		//点				
			SPHERE,		//球内				
			/// <summary>
			/// The Japanese note says the surface of a sphere, while SPHERE means the inside of
			/// one.
			/// </summary>
			DISC,		//球の表面　球面
			CYLINDER,		//円柱(球の内部 X)			
			LINE,		//直線
			TORUS,		//ドーナツ系			
			CUBE,		//六面体
		};

		/// <summary>
		/// 2.エミッタ内のパーティクルの移動方向
		/// </summary>
		public enum eDirectionalAssist
		{
			DA_NORMAL,		//通常
			DA_BILLBOARD,		//ビルボード
			DA_CROSS,		//クロス
		};

		/// <summary>
		/// 3.連結方式
		/// </summary>
		public enum eConnection
		{
			NOT_CONNECT,		//連結なし
			RING,		//リング状
			CENTER,		//中央原点
		}; 

		/// <summary>
		/// 4.回転軸
		/// </summary>
		public enum eRotateAxis
		{
			RAXIS_X,		//X軸(画面の左右)
			RAXIS_Y,		//Y軸(画面の上下)
			RAXIS_Z,		//Z軸(視線方向)
			RAXIS_XYZ		//ランダム
		}; 

		/// <summary>
		/// 5.歪みの向き
		/// </summary>
		public enum eStandardFace
		{
			SF_XY,		//X-Y平面
			SF_XZ,		//X-Z平面
		}; 
		
		/// <summary>
		/// 6.力場エミッタ操作
		/// </summary>
		public enum eAssist
		{
			NORMAL,		//通常
			CROSS,		//クロス
		}; 

		/// <summary>
		/// The same six directions, in the same order, as eDirectionalAhead and eBillboardAhead, so
		/// their values line up one to one.
		/// </summary>
		public enum eAhead
		{
			A_SPEED,		//速度ベクトル
			A_EMITTER_CENTER,		//エミッタ中心ベクトル
			A_EMITTER_DESIGN,		//エミッタ設計ベクトル
			A_PARTICLE,			//親パーティクルベクトル
			A_BA_PARTICLE,			//親ビルボードパーティクルベクトル
			A_NOT_DESIGN,			//設定しない
		};

		public enum eStripeAssist
		{ 
			SA_NORMAL,		// 通常
			SA_BILLBOARD,		// ビルボード
			SA_CROSS,		//クロス	
			SA_TUBE,		// チューブ	
		};

		public enum eStripeOption_Axis
		{ 
			SAXIS_X,		// X軸
			SAXIS_Y,		// Y軸
			SAXIS_Z,		// Z軸
			SAXIS_EMITTER,		//エミッタ設計
		};

		public enum eStripeOption_Repeat
		{ 
			LENGTH,		//長さ
			REPEAT,		// 繰り返し
		};

		/// <summary>
		/// 7.ビルボードエミッタ操作
		/// </summary>
		public enum eBillboardAssist
		{
			BA_NORMAL,		//通常
			BA_Y,				//縦回転
			BA_DIRECTIONAL,		//ダイレクショナル
		}; 

		/// <summary>
		/// 8.横回転と設計値
		/// </summary>
		public enum eBillboardCameraRoll
		{
			NOT_INFLUENCE,		//影響を受けない
			INFLUENCE,		//影響を受ける
		}; 
		

		/// <summary>
		/// 9.力場の種類
		/// </summary>
		public enum eFieldType
		{
			/// <summary>
			/// The arrows show the direction of pull between A and B: gravity pulls toward B,
			/// magnet toward A, and Newton both ways.
			/// </summary>
			FIELD_GRAVITY,		//重力　		A → B
			FIELD_SPEED,		//速度		速度設定
			FIELD_MAGNET,		//引力		A ← B
			FIELD_NEWTON,		//ニュートン力	A ⇔ B
			FIELD_VORTEX,		//渦力								
			FIELD_SPIN,		//空間回転		
			FIELD_RANDOM,		//ランダム
		}; 

		/// <summary>
		/// 10.広がり方向
		/// </summary>
		public enum eDirectionalAhead{
			DA_SPEED,		//速度ベクトル
			DA_EMITTER_CENTER,		//エミッタ中心ベクトル
			DA_EMITTER_DESIGN,		//エミッタ設計ベクトル
			DA_PARTICLE,			//親パーティクルベクトル
			DA_BA_PARTICLE,			//親ビルボードパーティクルベクトル
			DA_NOT_DESIGN,			//設定しない
		};

		/// <summary>
		/// 11.ビルボードの広がり方向
		/// </summary>
		public enum eBillboardAhead{
			BA_SPEED,		//速度ベクトル
			BA_EMITTER_CENTER,		//エミッタ中心ベクトル
			BA_EMITTER_DESIGN,		//エミッタ設計ベクトル
			BA_PARTICLE,			//親パーティクルベクトル
			BA_BA_PARTICLE,			//親ビルボードパーティクルベクトル
			BA_NOT_DESIGN,			//設定しない
		};

		
		/// <summary>
		/// 12.出力係数
		/// </summary>
		public enum eExpression{
			/// <summary>
			/// In these comments A is the input and B is the output. There are 16 members, one for
			/// every two-input bitwise function.
			/// </summary>
			BLEND_EXP_FALSE,		// 0
			BLEND_EXP_TRUE,			// 1
			INPUT,					// A
			INPUT_COMPLEMENT,		// ~A
			OUTPUT,					// B
			OUTPUT_COMPLEMENT,		// ~B
			INPUT_AND_OUTPUT,		// A&B
			COMPLEMENT_INPUT_AND_OUTPUT, // ~(A&B)
			INPUT_OR_OUTPUT,		// A|B
			COMPLEMENT_INPUT_OR_OUTPUT, // ~(A|B)
			INPUT_EXOR_OUTPUT,		// A^B
			COMPLEMENT_INPUT_EXOR_OUTPUT, // ~(A^B)
			INPUT_AND_OUTPUT_COMPLEMENT, // A&~B
			INPUT_COMPLEMENT_AND_OUTPUT, // ~A&B
			INPUT_OR_OUTPUT_COMPLEMENT, // A|~B
			INPUT_COMPLEMENT_OR_OUTPUT, // ~A|B
		};

		
		/// <summary>
		/// 13.係数タイプ
		/// </summary>
		public enum eCoefficient{
			/// <summary>
			/// B here stands for output colour and output alpha alike, so OUTPUT_COLOR and
			/// OUTPUT_ALPHA have the same note but are different members.
			/// </summary>
			BLEND_COEF_FALSE,		// 0
			BLEND_COEF_TRUE,		// 1
			OUTPUT_COLOR,			// B
			OUTPUT_COLOR_COMPLEMENT, //  1-B
			INPUT_ALPHA,			// A
			INPUT_ALPHA_COMPLEMENT,	// 1-A
			OUTPUT_ALPHA,			// B
			OUTPUT_ALPHA_COMPLEMENT,// 1-B
		};

		/// <summary>
		/// 14.混色演算
		/// </summary>
		public enum eBlendTypeP{ 	
			BLEND,      // 通常のブレンド
			ADD,        // 加算ブレンド
			MUL,        // 乗算ブレンド
			SUB,       // 減算ブレンド
		};

		/// <summary>
		///  15.フレームブレンド設定
		/// </summary>
		public enum eBlendTypeM{ 	
			P_NOT_BLEND,      // ブレンド無し
			P_BLEND,        // 線形補間
			/// <summary>
			/// P_SUB has no note. Going by eBlendTypeP, it likely means subtract, but that is not
			/// confirmed here.
			/// </summary>
			P_SUB,
			P_LOGIC,       // 出力演算
		};
		

		/// <summary>
		/// 16.アルファの動作	
		/// </summary>
		public enum eAlphaType{ 
			/// <summary>
			/// Each value sets how alpha is combined in a frame blend.
			/// </summary>
			ATYPE_1,     // 入力時のアルファ値通りにブレンド
			ATYPE_2,     // 計算結果にアルファ
			ATYPE_3,     // 入力アルファとブレンド
			ATYPE_4,     // 出力アルファの場合に１
		};


		/// <summary>
		/// パーティクルのタイプ
		/// </summary>
		public enum eParticleType
		{
			/// <summary>
			/// Values 0 to 6. The two STRIPE types are last, and TYPE_STRIPE_HERMITE adds Hermite
			/// spline smoothing.
			/// </summary>
			TYPE_POINT,	// 粒
			TYPE_LINE,	// 線
			TYPE_FREE,	// 何でもOH
			TYPE_BILLBOARD,    // ビルボード
			TYPE_DIRECTIONAL,    // ダイレクショナル
			TYPE_STRIPE,    // ストライプ
			TYPE_STRIPE_HERMITE,    // ストライプ ハーミテスプライン
		}
	};
	
}
