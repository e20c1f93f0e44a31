// Stand-in for the Unity engine (UnityEngine.UI): the widgets as plain holders of their values,
// with working events. Nothing is drawn.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public struct ColorBlock
	{
		public Color normalColor;
		public Color disabledColor;
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
		public ColorBlock colors = new ColorBlock { normalColor = Color.white, disabledColor = new Color(0.78f, 0.78f, 0.78f, 0.5f) };
	}

	/// <summary>A click runs onClick when the button is active and interactable.</summary>
	public class Button : Selectable, IPointerClickHandler
	{
		[System.Serializable]
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public void OnPointerClick(PointerEventData eventData)
		{
			if (isActiveAndEnabled && interactable) onClick.Invoke();
		}
	}

	public class ScrollRect : UIBehaviour
	{
		public enum MovementType
		{
			Elastic,
			Clamped,
		}

		public MovementType movementType = MovementType.Elastic;
		public Vector2 velocity;
		public float verticalNormalizedPosition;
	}

	public class Dropdown : Selectable
	{
		public int value;
	}

	public class Slider : Selectable
	{
		public float value;
	}
}
