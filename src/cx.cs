using UnityEngine;
using System.IO;

public class cx
{
	//F12 saves the screen to a new numbered file
	public static void TakeScreenshot()
	{
		if(Input.GetKeyDown(KeyCode.F12))
		{
			int n = 1;
			while(File.Exists("screenshot" + n + ".png"))
				n++;
			Application.CaptureScreenshot("screenshot" + n + ".png");
		}
	}
}
