// Stand-in for the Unity engine: its UI, events and pointer handlers, only what the game and the example call.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		private UnityAction calls;

		public void AddListener(UnityAction call)
		{
			this.calls += call;
		}

		public void Invoke()
		{
			if (this.calls != null)
			{
				this.calls();
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}

	public interface IPointerEnterHandler : IEventSystemHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}

	public interface IPointerExitHandler : IEventSystemHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}

	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}

	public interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = new Color(1f, 1f, 1f, 1f);

		public RectTransform rectTransform
		{
			get { return (RectTransform)this.transform; }
		}
	}

	public class Image : Graphic
	{
	}

	public class RawImage : Graphic
	{
		public Texture texture;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Button : MonoBehaviour, IPointerClickHandler
	{
		public bool interactable = true;

		public Graphic targetGraphic;

		public UnityEvent onClick = new UnityEvent();

		// As in Unity, a click invokes onClick only while the button is active and interactable.
		public void OnPointerClick(PointerEventData eventData)
		{
			if (this.gameObject.activeInHierarchy && this.interactable)
			{
				this.onClick.Invoke();
			}
		}
	}
}
