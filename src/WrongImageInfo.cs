using UnityEngine.UI;

// Token: 0x02000007 RID: 7
internal struct WrongImageInfo
{
	// Token: 0x04000039 RID: 57
	public int x;

	// Token: 0x0400003A RID: 58
	public Graphic rawImageLink;

	// Token: 0x0400003B RID: 59
	public bool answer;
}
