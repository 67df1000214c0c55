using System;
using System.Reflection;
using UnityEngine;

// The start: builds the menu scene as the game's scene holds it (the scene file is not written; textures and
// clips are blank placeholders), then runs one frame with each typed command and one without, and prints
// the output lines and the new screen.
public static class Program
{
	public static menu BuildScene()
	{
		Engine.Reset();
		GameObject main = new GameObject("Menu");
		main.AddComponent<AudioSource>();
		music_2tracks music = main.AddComponent<music_2tracks>();
		music.track1 = new AudioClip("music1", 120);
		music.track2 = new AudioClip("music2", 120);
		main.AddComponent<NetworkView>();
		menu m = main.AddComponent<menu>();

		m.Sfx = new GameObject("Sfx");
		m.Sfx.AddComponent<AudioSource>();
		m.Sfx.AddComponent<SfxClick>().click = new AudioClip("click", 0.2f);

		m.obj1 = new GameObject("obj1");
		m.obj2 = new GameObject("obj2");
		m.obj3 = new GameObject("obj3");
		m.showroom = new GameObject("showroom").transform;
		for (int i = 1; i <= 6; i++)
		{
			GameObject car = new GameObject("car" + i);
			car.transform.position = new Vector3(-14 + 4 * i, 0, 10);
			car.transform.rotation = Quaternion.Euler(0, 30 * i, 0);
			typeof(menu).GetField(car.name).SetValue(m, car);
		}
		foreach (FieldInfo field in typeof(menu).GetFields())
			if (field.FieldType == typeof(Texture2D))
				field.SetValue(m, new Texture2D(field.Name == "DreamLandLogo" ? 256 : 128, 128) { name = field.Name });
		return m;
	}

	static void Main()
	{
		BuildScene();
		string command = null;
		do
		{
			Engine.Frame(command);
			Engine.Frame(null);
			Engine.output.ForEach(Console.WriteLine);
			Engine.output.Clear();
			Console.WriteLine("----");
			Engine.screen.ForEach(Console.WriteLine);
			Console.WriteLine();
		}
		while (!Engine.quit && Engine.loadedLevel == null && (command = Console.ReadLine()) != null);
	}
}
