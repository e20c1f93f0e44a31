/*
 * Option sets for easing curves, play direction, looping and pointer triggers. EaseType starts
 * with none at 0, then groups In, Out and InOut variants for each curve family.
 */
namespace uTools {
	public enum EaseType {
		none,

		easeInQuad,
		easeOutQuad,
		easeInOutQuad,

		easeInCubic,
		easeOutCubic,
		easeInOutCubic,

		easeInQuart,
		easeOutQuart,
		easeInOutQuart,

		easeInQuint,
		easeOutQuint,
		easeInOutQuint,

		easeInSine,
		easeOutSine,
		easeInOutSine,

		easeInExpo,
		easeOutExpo,
		easeInOutExpo,

		easeInCirc,
		easeOutCirc,
		easeInOutCirc,

		linear, 
		spring,

		easeInBounce,
		easeOutBounce,
		easeInOutBounce,

		easeInBack,
		easeOutBack,
		easeInOutBack,
	
		easeInElastic,
		easeOutElastic,
		easeInOutElastic,

		punch,
	}

	/// <summary>
	/// Reverse and Forward are -1 and 1, each the negation of the other, and Toggle sits between
	/// them at 0.
	/// </summary>
	public enum PlayDirection { 
		Reverse  = -1, 
		Toggle   =  0, 
		Forward  =  1, 
	}
	
    public enum LoopStyle { 
		Once,                                    //Control once stop play
		Loop, 
		PingPong 
	}
	
    /// <summary>
    /// Members follow the same order as the five pointer handlers in uIPointHandler.
    /// </summary>
    public enum Trigger { 
		OnPointerEnter,	                        //Control call when mouse enter Component 
		OnPointerDown, 
		OnPointerClick,	 
		OnPointerUp, 
		OnPointerExit 
	}
}
