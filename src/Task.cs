using UnityEngine;

// Token: 0x02000006 RID: 6
internal struct Task
{
	// Token: 0x04000036 RID: 54
	public Texture2D rightImage;

	// Token: 0x04000037 RID: 55
	public Texture2D wrongImage;

	// Token: 0x04000038 RID: 56
	public WrongImageInfo[] wrongImageInfo;
}
