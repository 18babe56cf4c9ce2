// Stand-in for the Unity engine's UI (UnityEngine.UI): stored values; Button.onClick keeps its listeners.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		Color colorValue = Color.white;

		public virtual Color color
		{
			get { return colorValue; }
			set { if (!colorValue.Equals(value)) EngineCore.activity++; colorValue = value; }
		}

		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Text : Graphic
	{
		string textValue = "";

		public virtual string text
		{
			get { return textValue; }
			set { if (textValue != value) EngineCore.activity++; textValue = value; }
		}

		/// <summary>
		/// Starts at MiddleLeft here; Unity's Text starts at UpperLeft.
		/// </summary>
		public TextAnchor alignment { get; set; }
		public FontStyle fontStyle { get; set; }
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}

	public struct ColorBlock
	{
		public Color pressedColor { get; set; }
		public Color disabledColor { get; set; }
	}

	public class Selectable : MonoBehaviour
	{
		bool interactableValue = true;

		public bool interactable
		{
			get { return interactableValue; }
			set { if (interactableValue != value) EngineCore.activity++; interactableValue = value; }
		}

		/// <summary>
		/// Starts as a block of zeroed colours here; Unity's Selectable starts with
		/// ColorBlock.defaultColorBlock.
		/// </summary>
		public ColorBlock colors { get; set; }
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}

	public class InputField : Selectable
	{
		public class SubmitEvent : UnityEvent<string> { }

		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

		public string text { get; set; } = "";
	}

	public class Toggle : Selectable { }

	public class Scrollbar : Selectable { }

	public class LayoutElement : MonoBehaviour
	{
		public virtual float preferredWidth { get; set; } = -1;
	}
}
