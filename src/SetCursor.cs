using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Token: 0x02000005 RID: 5
public class SetCursor : MonoBehaviour, IPointerEnterHandler, IEventSystemHandler, IPointerExitHandler, IPointerClickHandler
{
	// Token: 0x06000034 RID: 52 RVA: 0x00004736 File Offset: 0x00002936
	private void Start()
	{
		// Cursor hotspots are at the texture's top-left corner (Vector2.zero).
		Cursor.SetCursor(this.cursor_mouse_pointer, Vector2.zero, CursorMode.Auto);
	}

	// Token: 0x06000035 RID: 53 RVA: 0x0000474A File Offset: 0x0000294A
	public void OnPointerEnter(PointerEventData eventData)
	{
		// The hand cursor appears only over a button that is interactable. A dimmed button keeps
		// the arrow.
		if (this.GetComponent<Button>().interactable)
		{
			Cursor.SetCursor(this.cursor_hand_pointer, Vector2.zero, CursorMode.Auto);
		}
	}

	// Token: 0x06000036 RID: 54 RVA: 0x00004769 File Offset: 0x00002969
	public void OnPointerExit(PointerEventData eventData)
	{
		Cursor.SetCursor(this.cursor_mouse_pointer, Vector2.zero, CursorMode.Auto);
	}

	// Token: 0x06000037 RID: 55 RVA: 0x0000477C File Offset: 0x0000297C
	public void OnPointerClick(PointerEventData eventData)
	{
		// The arrow is restored on click as well, because the button may become inactive or hidden
		// before any exit event arrives.
		Cursor.SetCursor(this.cursor_mouse_pointer, Vector2.zero, CursorMode.Auto);
	}

	// Token: 0x04000034 RID: 52
	[SerializeField]
	private Texture2D cursor_hand_pointer;

	// Token: 0x04000035 RID: 53
	[SerializeField]
	private Texture2D cursor_mouse_pointer;
}
