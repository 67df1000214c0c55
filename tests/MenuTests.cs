/*
 * The tests play the menu through text commands. Program.BuildScene builds the scene, and
 * Engine.Frame runs it. Each assertion then looks for one output line or screen line in the text
 * that Run returns. Engine state, HouseRacers fields and PlayerPrefs are static and last across
 * tests. That is why the constructor resets them before it builds a fresh scene.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// the engine stand-in is static: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as play/ does, with no prefs, and runs frames with a player's commands.
public class MenuTests
{
	menu scene;

	public MenuTests()
	{
		// PlayerPrefs is a file in the working folder, so a key or volume saved by an earlier test
		// would otherwise reach this one. The HouseRacers fields are static and outlive
		// BuildScene, so they are reset by hand.
		PlayerPrefs.DeleteAll();
		HouseRacers.playerselectedcar = 1;
		HouseRacers.playerselectedlevel = HouseRacersLevels.none;
		StartGame();
	}

	void StartGame()
	{
		scene = Program.BuildScene();
		Run(null);
	}

	// one frame with the command and one without, as play/ runs it: the output lines, then the screen
	static string Run(string command)
	{
		// Run clears the output first, so the result holds only this call's lines. Frame starts a
		// new screen list on every frame, so only the second, command-free frame's screen is
		// returned, and it shows the menu after the command took effect.
		Engine.output.Clear();
		Engine.Frame(command);
		Engine.Frame(null);
		return string.Join("\n", Engine.output.Concat(Engine.screen)) + "\n";
	}

	static void Trial()
	{
		// This gets past the licence gate by taking the trial and confirming its warning, which
		// leaves the main menu on screen.
		Run("click Trial");
		Run("click Ok");
	}

	[Fact]
	public void LicenceGateRefusesEmptyAndBadKeysAndKeepsTheTypedOne()
	{
		Assert.Contains("[box] License Invalid", Run("click Ok"));
		StartGame();
		Run("type ABCD-EFGH-IJKL-MNOP");
		Assert.Contains("[box] License Invalid", Run("click Ok"));
		Assert.Contains("quit", Run("click Ok"));
		StartGame();
		// StartGame rebuilds the scene but keeps PlayerPrefs, so the key typed before the restart
		// is expected back in the field.
		string screen = Run(null);
		Assert.Contains("[box] License\n", screen);
		Assert.Contains("[field] ABCD-EFGH-IJKL-MNOP\n", screen);
	}

	[Fact]
	public void LicenseRefusesNullMalformedAndWrongCheck()
	{
		license lic = new license();
		// Null, a last group of three characters and lower-case letters all fail verify's pattern
		// check before any hash is taken.
		Assert.False(lic.verify(null));
		Assert.False(lic.verify("ABCD-EFGH-IJKL-MNO"));
		Assert.False(lic.verify("abcd-efgh-ijkl-mnop"));
		Assert.False(lic.verify("0000-0000-0000-0000"));
	}

	[Fact]
	public void TrialWarnsThenShowsTheMenuWithMultiPlayerOff()
	{
		Assert.Contains("[box] Trial Mode", Run("click Trial"));
		Assert.Contains("open url http://www.starfield.example/houseracers.html", Run("click Buy Now"));
		string main = Run("click Ok");
		Assert.Contains("[label] v.1\n", main);
		Assert.Contains("[button] Multi Player (disabled)", main);
		Assert.Contains("open url http://www.starfield.example/houseracers.html", Run("click Buy Now!"));
	}

	[Fact]
	public void SinglePlayerTakesCarLevelAndNameThenLoadsTheLevel()
	{
		Trial();
		Run("click Single Player");
		Assert.Contains("[box] House Racers", Run("click Exit"));
		Run("click Single Player");
		// The test expects Next Car from car 1 to move car2 onto the showroom's position, and Prev
		// Car to put it back where it stood.
		Vector3 home = scene.car2.transform.position;
		Assert.Contains("[button] OK (disabled)", Run("click Next Car"));
		Assert.Equal(scene.showroom.position, scene.car2.transform.position);
		Run("click Prev Car");
		Assert.Equal(home, scene.car2.transform.position);
		// Prev from car 1 wraps to 6, and Next from 6 wraps back to 1.
		Run("click Prev Car");
		Assert.Equal(6, HouseRacers.playerselectedcar);
		Run("click Next Car");
		Assert.Equal(1, HouseRacers.playerselectedcar);
		Assert.Contains("[button] Ok! (disabled)", Run("click OK"));
		// Texture buttons are clicked by the texture's name, since Button(Rect, Texture) shows
		// image.name.
		string level = Run("click logo_garden_off");
		Assert.Contains("[button] logo_garden\n", level);
		Assert.Contains("[label] Garden\n", level);
		Assert.Contains("[button] Ok!\n", level);
		// "slide 2" picks the second slider drawn in the frame, because Engine.sliders counts them
		// from 1. The value is clamped to the slider's range, here 1..10.
		Assert.Contains("[slider] 7 (1..10)", Run("slide 2 7"));
		Run("click Ok!");
		Run("type Ann");
		Assert.Contains("load level garden", Run("click Go!"));
		Assert.Equal("Ann", PlayerPrefs.GetString("PlayerName"));
	}

	[Fact]
	public void OptionsSetFullScreenServerIpAndVolumes()
	{
		Trial();
		Run("click Options");
		bool full = Screen.fullScreen;
		Run("click Full screen");
		Assert.NotEqual(full, Screen.fullScreen);
		Run("type server.lan.example:25000");
		// The saved value is the first 16 characters of the typed text, which is what TextField
		// gives when text runs past its maxLength.
		Assert.Equal("server.lan.examp", PlayerPrefs.GetString("serverip"));
		Run("slide 1 40");
		// Slider 1 at 40 means 40/100, so the music plays at 0.4. Slider 2 at 60 is expected to
		// play the click at 0.6.
		Assert.Equal(0.4f, scene.audio.volume);
		Assert.Contains("sound click volume 0.6", Run("slide 2 60"));
		Assert.Contains("[box] House Racers", Run("click Return"));
		Run("click Options");
		Assert.Contains("[box] House Racers", Run("click OK"));
	}

	[Fact]
	public void UpdateCheckShowsANewerVersionElseNoUpdate()
	{
		// Binding to port 0 makes the system pick a free port. The test reads it and frees it
		// again for the HTTP listener.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		string answer = "<HouseRacers><version>2</version></HouseRacers>";
		HttpListener server = new HttpListener();
		// The wildcard prefix also answers proxy-form requests, so every URL the menu fetches
		// through the proxy arrives here.
		server.Prefixes.Add("http://*:" + port + "/");
		server.Start();
		Task.Run(() =>
		{
			while (server.IsListening)
			{
				HttpListenerContext context = server.GetContext();
				// A null answer sends a 404, so the WWW request ends with an error instead of
				// data.
				if (answer == null)
					context.Response.StatusCode = 404;
				else
					context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(answer));
				context.Response.Close();
			}
		});
		IWebProxy before = HttpClient.DefaultProxy;
		// DefaultProxy is process-wide and is read by WWW's HttpClient. It is restored in the
		// finally block so later tests fetch directly again.
		HttpClient.DefaultProxy = new WebProxy("http://localhost:" + port);
		try
		{
			Trial();
			Run("click Update");
			Assert.Contains("[label] Update v.2 available.", Run(null));
			Assert.Contains("[box] House Racers", Run("click Later"));
			answer = "<HouseRacers><version>1</version></HouseRacers>";
			Run("click Update");
			Assert.Contains("[label] No update available or no internet connexion", Run(null));
			Run("click Ok");
			answer = null;
			Run("click Update");
			Assert.Contains("[label] No update available or no internet connexion", Run(null));
			Run("click Ok");
			answer = "<HouseRacers><version>3</version></HouseRacers>";
			Run("click Update");
			Run(null);
			// The expected order is the site opening first and the quit coming after it.
			Assert.Contains("open url http://www.starfield.example\nquit\n", Run("click Update Now"));
		}
		finally
		{
			HttpClient.DefaultProxy = before;
			server.Stop();
		}
	}

	[Fact]
	public void AboutShowsCreditsSiteLinkOpensExitQuits()
	{
		Trial();
		Assert.Contains("[label] House Racers Team", Run("click About"));
		Assert.Contains("[box] House Racers", Run("click Ok"));
		Assert.Contains("open url http://www.starfield.example\n", Run("click www.starfield.example"));
		string last = Run("click Exit");
		Assert.Contains("quit", last);
		Assert.Contains("[texture] DreamLandLogo", last);
		Assert.Contains("[label] (c) Starfield Studio srl", last);
	}

	[Fact]
	public void MusicPlaysItsTwoTracksInTurnAndButtonsClick()
	{
		// The scene is built without a frame, so music's Start has not yet run and still picks up
		// the short clips.
		scene = Program.BuildScene();
		music_2tracks music = scene.GetComponent<music_2tracks>();
		music.track1 = new AudioClip("one", 0.05f);
		music.track2 = new AudioClip("two", 0.05f);
		Assert.Contains("sound one volume 1", Run(null));
		// Sleeping 100 ms takes Time.time past track one's 0.05 s length. isPlaying then turns
		// false, and Update switches to track two.
		Thread.Sleep(100);
		Assert.Contains("sound two volume 1", Run(null));
		Assert.Contains("sound click volume", Run("click Trial"));
	}

	[Fact]
	public void ScreenshotKeySavesTheScreenToANewFile()
	{
		// With the old files gone, the first F12 writes screenshot1.png and the second finds it
		// and writes screenshot2.png.
		foreach (string old in Directory.GetFiles(".", "screenshot*.png"))
			File.Delete(old);
		Run("key F12");
		Assert.Contains("screenshot screenshot2.png", Run("key F12"));
		// CaptureScreenshot writes the previous frame's screen lines, which here are still the
		// licence gate.
		Assert.Contains("[box] License", File.ReadAllText("screenshot2.png"));
	}
}
