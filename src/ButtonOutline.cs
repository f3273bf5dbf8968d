using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Token: 0x02000002 RID: 2
public class ButtonOutline : MonoBehaviour, IPointerEnterHandler, IEventSystemHandler, IPointerExitHandler, IPointerUpHandler
{
	// Token: 0x06000002 RID: 2 RVA: 0x00002058 File Offset: 0x00000258
	private void Start()
	{
		// The original outline colour is captured before any change so that other outlines can
		// restore it when they are deselected.
		this.outlineColorOrigin = this.outlineSelf.color;
		// The selected colour is the original with red forced to 0. Green, blue and alpha are
		// kept, so selection changes only the hue.
		this.outlineColorSelected = new Color32(0, this.outlineColorOrigin.g, this.outlineColorOrigin.b, this.outlineColorOrigin.a);
		this.outlineSelf.gameObject.SetActive(false);
		// This subscribes to the manager's apply event. Every press of Apply then hides and resets
		// the outlines listed in outlineOthers, so the next task starts with nothing highlighted.
		FindObjectOfType<GameManagerController>().ButtonApplyPressedEvent += this.ButtonOutline_ButtonApplyPressedEvent;
	}

	// Token: 0x06000003 RID: 3 RVA: 0x000020C7 File Offset: 0x000002C7
	private void ButtonOutline_ButtonApplyPressedEvent()
	{
		this.CancelSelectButtons();
	}

	// Token: 0x06000004 RID: 4 RVA: 0x000020CF File Offset: 0x000002CF
	public void OnPointerEnter(PointerEventData eventData)
	{
		this.outlineSelf.gameObject.SetActive(true);
	}

	// Token: 0x06000005 RID: 5 RVA: 0x000020E2 File Offset: 0x000002E2
	public void OnPointerExit(PointerEventData eventData)
	{
		// A selected outline stays visible when the pointer leaves. Only unselected ones hide on
		// exit.
		if (!this.isSelected)
		{
			this.outlineSelf.gameObject.SetActive(false);
		}
	}

	// Token: 0x06000006 RID: 6 RVA: 0x000020FD File Offset: 0x000002FD
	public void OnPointerUp(PointerEventData eventData)
	{
		// The other outlines are cleared first, and this one is then shown and tinted, so at most
		// one of the group carries the selected colour.
		this.isSelected = true;
		this.CancelSelectButtons();
		this.outlineSelf.gameObject.SetActive(true);
		this.outlineSelf.color = this.outlineColorSelected;
	}

	// Token: 0x06000007 RID: 7 RVA: 0x00002134 File Offset: 0x00000334
	private void CancelSelectButtons()
	{
		// This resets only the outlines in outlineOthers, not this one. Each entry gets its
		// original colour back and isSelected is set to false.
		for (int i = 0; i < this.outlineOthers.Length; i++)
		{
			this.outlineOthers[i].outlineSelf.gameObject.SetActive(false);
			this.outlineOthers[i].isSelected = false;
			this.outlineOthers[i].outlineSelf.color = this.outlineOthers[i].outlineColorOrigin;
		}
	}

	// Token: 0x04000001 RID: 1
	[SerializeField]
	public Image outlineSelf;

	// Token: 0x04000002 RID: 2
	[SerializeField]
	private ButtonOutline[] outlineOthers;

	// Token: 0x04000003 RID: 3
	private Color32 outlineColorOrigin;

	// Token: 0x04000004 RID: 4
	private Color32 outlineColorSelected;

	// Token: 0x04000005 RID: 5
	[SerializeField]
	public bool isSelected;
}
