using UnityEngine;

public class GUIx
{
	//draws the part texCoords (0..1) of the texture into position
	public static void DrawTexture(Rect position, Rect texCoords, Texture image)
	{
		GUI.DrawTextureWithTexCoords(position, image, texCoords);
	}
}
