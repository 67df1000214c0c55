using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System;

public class menu : MonoBehaviour
{
	
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	
	public Texture2D DreamLandLogo;
	
	public Texture2D logo_attic;
	public Texture2D logo_garden;
	public Texture2D logo_livingroom;
	public Texture2D logo_hills;
	public Texture2D logo_race2;
	public Texture2D logo_race3;
	public Texture2D logo_track4;
	public Texture2D logo_track5;

	
	public Texture2D logo_attic_off;
	public Texture2D logo_garden_off;
	public Texture2D logo_livingroom_off;
	public Texture2D logo_hills_off;
	public Texture2D logo_race2_off;
	public Texture2D logo_race3_off;
	public Texture2D logo_track4_off;
	public Texture2D logo_track5_off;
	
	menus activemenu;
	
	public Transform showroom;
	protected float showromroty;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	
	
	public class showroomcars
	{
		public Vector3 initialpos;
		public Quaternion initialrot;
		public GameObject go;
		
	}
	protected showroomcars[] cars;
	
	private gamemode game;

	private string serverip;
	
	private bool trial;
	
	//server
	
	private float timeServersendinfo;
	private bool playerclientready;
	private int playerCount;
	
	public class houseracersnetplayerinfo
	{
		public string playername;
		public bool readystatus;
		public bool isserver;
		public NetworkPlayer netplayer;
	}

		
	/// <summary>
	/// Static, so it outlives this component and any scene load. Within this class, entries are
	/// only removed in OnPlayerDisconnected.
	/// </summary>
	public static List<houseracersnetplayerinfo> netplayers = new List<houseracersnetplayerinfo>();

	//netclient
	public class serverinfo
	{
		public NetworkPlayer netplayer;
		public string playername;
		public int numclients;
		public int version;
		public string level;
		public int laps;
	}
	
	private serverinfo netserver = new serverinfo();
	
	
	
	
	//SFX
	public GameObject Sfx;
	
	
	void PlayClick()
	{
		Sfx.GetComponent<SfxClick>().PlayClick();
	}
	
	/// <summary>
	/// obj3 is toggled together with its children; obj1 and obj2 are toggled on their own.
	/// </summary>
	void ShowObjects(bool show)
	{
		obj1.active = show;
		obj2.active = show;
		obj3.SetActiveRecursively(show);
	}

	void Start()
	{
		
		game = gamemode.none;
		// A stored license that verifies skips the license screen. Otherwise the user must enter
		// one or choose Trial.
		license lic = new license();
		if(!lic.verify(PlayerPrefs.GetString("License")))
			activemenu = menus.license_check;
		else
			activemenu = menus.intro;
		
		HouseRacers.playername = PlayerPrefs.GetString("PlayerName");
		serverip = 	PlayerPrefs.GetString("serverip");	
		// These placeholders show in the client window until the first RPC_serversendinfo arrives.
		netserver.playername  = "waiting...";
		netserver.numclients  = 0;
		netserver.level  = " unknown";
		netserver.laps  = 1;
		showromroty = 0.0f;
		
		// Slot 0 holds only the turntable pose taken from showroom and has no car. Slots 1 to 6
		// hold the cars. HouseRacers.playerselectedcar must therefore be 1 to 6 whenever the car
		// menu draws, or the go access fails on null.
		cars = new showroomcars[7];

		for(int i=0; i<cars.Length; i++)
			cars[i] = new showroomcars();

		cars[0].initialpos = showroom.transform.position;
		cars[0].initialrot = showroom.transform.rotation;
		cars[0].go = null;
		
		cars[1].initialpos = car1.transform.position;
		cars[1].initialrot = car1.transform.rotation;
		cars[1].go = car1;
		
		cars[2].initialpos = car2.transform.position;
		cars[2].initialrot = car2.transform.rotation;
		cars[2].go = car2;
		
		cars[3].initialpos = car3.transform.position;
		cars[3].initialrot = car3.transform.rotation;
		cars[3].go = car3;
		
		cars[4].initialpos = car4.transform.position;
		cars[4].initialrot = car4.transform.rotation;
		cars[4].go = car4;
		
		cars[5].initialpos = car5.transform.position;
		cars[5].initialrot = car5.transform.rotation;
		cars[5].go = car5;
		
		cars[6].initialpos = car6.transform.position;
		cars[6].initialrot = car6.transform.rotation;
		cars[6].go = car6;
		
		
	}
	
	void Update()
	{
		cx.TakeScreenshot();
	}
	
	void OnGUI()
	{
	    // In trial mode the buy box is drawn before the active menu, in every state.
	    if (trial)
    		drawBuyNow();

		drawDreamLandLogo();
			
		//logo website

		GUIStyle style = new GUIStyle();
		style.normal.textColor = Color.white;
		
		style.alignment = TextAnchor.MiddleCenter;
		
		Rect urlrect = new Rect( Screen.width / 2 - 100,0,200,20);
		if(GUI.Button(urlrect, "www.starfield.example", style))
			Application.OpenURL("http://www.starfield.example");
			
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		Rect copyxrect = new Rect( Screen.width / 2 - 100,Screen.height - 20,200,20);
		GUI.Label(copyxrect, "(c) Starfield Studio srl");
		
		
		
		
		if(activemenu == menus.options) drawOptionsMenu();
		
		else if(activemenu == menus.intro) drawIntroMenu();
		
		else if(activemenu == menus.selectcar) drawSelectCarMenu();
		
		else if(activemenu == menus.selectlevel) drawSelectLevelMenu();

		else if(activemenu == menus.selectplayername) drawSelectPlayerName();
		
		else if(activemenu == menus.selectmultiplayertype) drawSelectMultiplayerGame();

		else if(activemenu == menus.selectserver) drawServerWindow();
		
		else if(activemenu == menus.selectclient) drawClientWindow();

		else if(activemenu == menus.update_check) drawUpdate_Check();	
		else if(activemenu == menus.update_unavailable) drawUpdate_Unavailable();	
		else if(activemenu == menus.update_available) drawUpdate_Available();	


		else if(activemenu == menus.license_check) drawLicense_Check();	
		else if(activemenu == menus.license_valid) drawLicense_Valid();	
		else if(activemenu == menus.license_invalid) drawLicense_Invalid();	


		else if(activemenu == menus.aboutbox) drawAbout();	

		else if(activemenu == menus.trialwarning) drawTrialWarning();	

		
		
	}
	
	
	void drawIntroMenu()
	{
		int boxwidth = 100;
		int boxheight = 125;
		
		int box_x = Screen.width / 2 - boxwidth;
		int box_y = Screen.height / 2 - boxheight;
		
		int buttonwidth = boxwidth - 40;
		int buttonheight = 20;
		 
		
		// The box is boxwidth * 2 by boxheight * 2, centred on screen, and buttons leave 40 px on
		// either side. With boxwidth 100 the box is 200 x 250 and each button 120 wide.
		Rect menu = new Rect(box_x, box_y, boxwidth * 2, boxheight * 2);
        GUI.Box(menu, "House Racers");

		
		Rect pbtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 40, buttonwidth * 2, buttonheight);
		if (GUI.Button(pbtn, "Single Player"))
		{     
			ShowObjects(false);
			PlayClick();
			game = gamemode.singleplayer;
			activemenu = menus.selectcar;
		}

        // Multi Player is greyed out in trial mode. Because GUI.enabled is global, it is set back
        // right after that one button.
        if(trial == true)
	        GUI.enabled = false;
		
		Rect obtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 70, buttonwidth * 2, buttonheight);
		if (GUI.Button(obtn, "Multi Player"))
		{
			ShowObjects(false);
			PlayClick(); 
			activemenu = menus.selectmultiplayertype;

		}	
		
        if(trial == true)
	        GUI.enabled = true;
		
		Rect optbtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 100, buttonwidth * 2, buttonheight);
		if (GUI.Button(optbtn, "Options"))
		{
			PlayClick();
			activemenu = menus.options;		
		}	
		
		Rect updbtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 130, buttonwidth * 2, buttonheight);
		if (GUI.Button(updbtn, "Update"))
		{
			PlayClick();
			activemenu = menus.update_check;		
		}	

		Rect aboutbtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 160, buttonwidth * 2, buttonheight);
		if (GUI.Button(aboutbtn, "About"))
		{
			PlayClick();
			activemenu = menus.aboutbox;		
		}	

		Rect exitbtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 190, buttonwidth * 2, buttonheight);
		if (GUI.Button(exitbtn, "Exit"))
		{     
			PlayClick();
			Application.Quit();
		}
		

		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		Rect ver = new Rect(box_x , box_y + 220, boxwidth * 2, 20);
		GUI.Label(ver, "v." + HouseRacers.version.ToString());
		
	}
	
	void drawOptionsMenu()
	{
		int boxwidth = 150;
		int boxheight = 200;
			
		int box_x = Screen.width / 2 - boxwidth;
		int box_y = Screen.height / 2 - boxheight;
			
		int buttonwidth = boxwidth - 40 ;
		int buttonheight = 20;
		
		Rect menu = new Rect(box_x, box_y, boxwidth * 2, boxheight * 2);
        GUI.Box(menu, "Options");
		
		
		Rect okbutton = new Rect(box_x + (boxwidth - buttonwidth), box_y + 40, buttonwidth * 2, buttonheight);
		if (GUI.Button(okbutton, "Return"))
		{
			PlayClick();
			activemenu = menus.intro;
		}
		
		Rect fullscreen = new Rect(box_x + 40 , box_y + 70, 200, 20);
        // Fullscreen is assigned only on a change, so the mode switch is not requested on every
        // pass.
        bool newfull = GUI.Toggle(fullscreen, Screen.fullScreen,"Full screen");
		if(newfull != Screen.fullScreen )
			Screen.fullScreen = newfull;
		
		
		
		Rect iplabel = new Rect(box_x + 40 , box_y + 100, 220, 20);
		GUI.Label(iplabel, "Server IP");
		
		
		Rect ipfield = new Rect(box_x + 40 , box_y + 120, 220, 20);
		// The value round-trips through PlayerPrefs on every GUI pass and is saved as typed. The
		// 16-character limit fits a dotted IPv4 address.
		serverip = GUI.TextField(ipfield, PlayerPrefs.GetString("serverip"),16);
			PlayerPrefs.SetString("serverip", serverip);
			
		//music slider
		Rect volumemusiclabel = new Rect(box_x + 40 , box_y + 160, 220, 20);
		GUI.Label(volumemusiclabel, "Music " + HouseRacers.musicvolume);
			
		Rect volumemusicbar = new Rect(box_x + 40 , box_y + 180, 220, 20);
		// The slider yields 0 to 100 as an int, while the audio source takes 0 to 1, so 50 becomes
		// 0.5.
		int volmusic = (int)GUI.HorizontalSlider (volumemusicbar, HouseRacers.musicvolume, 0f, 100.0f);
		
		if(volmusic != HouseRacers.musicvolume)
		{
			HouseRacers.musicvolume = volmusic;
			
			// music_2tracks must be on this GameObject. Otherwise GetComponent yields null and the
			// next line throws.
			music_2tracks mymusic = (music_2tracks)this.GetComponent("music_2tracks");
			mymusic.audio.volume = HouseRacers.musicvolume / 100.0f;
		}
			
     	
		//sounds and sfx slider
		Rect volumesoundslabel = new Rect(box_x + 40 , box_y + 200, 220, 20);
		GUI.Label(volumesoundslabel, "Sounds " + HouseRacers.soundsvolume);
			
		Rect volumesoundsbar = new Rect(box_x + 40 , box_y + 220, 220, 20);
		int volsounds = (int)GUI.HorizontalSlider (volumesoundsbar, HouseRacers.soundsvolume, 0f, 100.0f);
		
		if(volsounds != HouseRacers.soundsvolume)
		{
			// The volume is updated before the click plays, so the click is heard at the new
			// level.
			HouseRacers.soundsvolume = volsounds;
			Sfx.GetComponent<SfxClick>().UpdateVolume();
			PlayClick();
		}		
		
		Rect okbtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 360, buttonwidth * 2, buttonheight);
		if (GUI.Button(okbtn, "OK"))
		{
			PlayClick();
			activemenu = menus.intro;		
		}	
	}
	
	
	void drawSelectCarMenu()
	{
		// Turns the selected car on the turntable by 20 degrees per second of deltaTime while this
		// menu is shown.
		showromroty += Time.deltaTime * 20.0f;
		cars[HouseRacers.playerselectedcar].go.transform.position = cars[0].initialpos;
		cars[HouseRacers.playerselectedcar].go.transform.rotation = Quaternion.Euler(0, showromroty, 0);
		
		int boxwidth = 200;
		int boxheight = 50;
		
		int box_x = Screen.width / 2 - boxwidth;
		// Places the 100 px tall box 50 px above the bottom edge.
		int box_y = Screen.height - (boxheight * 2 + 50);
		
		int buttonwidth = 100;
		int buttonheight = 20;
		 
		
		Rect menu = new Rect(box_x, box_y, boxwidth * 2, boxheight * 2);
        GUI.Box(menu, "Select Car");
      	
		//next car
		Rect nextcarbtn = new Rect(  menu.x + menu.width - (buttonwidth + buttonheight / 2),  menu.y + (menu.height / 2 -  (buttonheight / 2)), buttonwidth, buttonheight);
        if (GUI.Button(nextcarbtn, "Next Car"))
		{
			PlayClick();
			// Every path that changes the index or leaves the menu first puts the current car back
			// to its stored pose. Otherwise the car would stay on the turntable.
			cars[HouseRacers.playerselectedcar].go.transform.position = cars[HouseRacers.playerselectedcar].initialpos;
			cars[HouseRacers.playerselectedcar].go.transform.rotation = cars[HouseRacers.playerselectedcar].initialrot;
			HouseRacers.playerselectedcar++;
			// Wraps within 1 to 6 so slot 0 is never selected: 6 + 1 becomes 1.
			if(HouseRacers.playerselectedcar > 6 ) HouseRacers.playerselectedcar = 1;
		}
		
		//prev car
		Rect prevcarbtn = new Rect(  menu.x + 10,  menu.y + (menu.height / 2 -  (buttonheight / 2)), buttonwidth, buttonheight);
        if (GUI.Button(prevcarbtn, "Prev Car"))
		{
			PlayClick();
			cars[HouseRacers.playerselectedcar].go.transform.position = cars[HouseRacers.playerselectedcar].initialpos;
			cars[HouseRacers.playerselectedcar].go.transform.rotation = cars[HouseRacers.playerselectedcar].initialrot;
			HouseRacers.playerselectedcar--;
			// Mirror of the wrap in Next Car: 1 - 1 becomes 6.
			if(HouseRacers.playerselectedcar < 1 ) HouseRacers.playerselectedcar = 6;
		}
		
		
		//if trial mode - disable all cars except first one
        if(trial && HouseRacers.playerselectedcar != 1)
	        GUI.enabled =false;
		//ok button
		Rect okbtn = new Rect(  menu.x + (menu.width / 2) - (buttonwidth /2),  menu.y + (menu.height / 2 -  (buttonheight / 2)), buttonwidth, buttonheight);
        // In trial mode only car 1 can be confirmed, since GUI.enabled was cleared just above for
        // any other car.
        if (GUI.Button(okbtn, "OK"))
		{
			PlayClick();
			cars[HouseRacers.playerselectedcar].go.transform.position = cars[HouseRacers.playerselectedcar].initialpos;
			cars[HouseRacers.playerselectedcar].go.transform.rotation = cars[HouseRacers.playerselectedcar].initialrot;
			if(game == gamemode.singleplayer) activemenu = menus.selectlevel;
			if(game == gamemode.multiplayer_server) activemenu = menus.selectlevel;
			// A client skips level selection, because the server's level is used.
			if(game == gamemode.multiplayer_client) activemenu = menus.selectplayername;
		}
		
        // GUI.enabled is global GUI state, so it is restored unconditionally before the Exit
        // button.
        GUI.enabled =true;
		//Exit button
		Rect exitbtn = new Rect(  menu.x + (menu.width / 2) - (buttonwidth /2),  menu.y + menu.height - (buttonheight + 10),  buttonwidth, buttonheight);
        if (GUI.Button(exitbtn, "Exit"))
		{
			PlayClick();
			cars[HouseRacers.playerselectedcar].go.transform.position = cars[HouseRacers.playerselectedcar].initialpos;
			cars[HouseRacers.playerselectedcar].go.transform.rotation = cars[HouseRacers.playerselectedcar].initialrot;
			ShowObjects(true);
			game = gamemode.none;
			activemenu = menus.intro;		
		}
		

	}
	
	
	void drawSelectLevelMenu()
	{
		float levelw;
		float levelh;
		
		
		
	
		int boxwidth = 200;
		int boxheight = 50;
		
		int box_x = Screen.width / 2 - boxwidth;
		int box_y = Screen.height - (boxheight * 2 + 50);
		
		int buttonwidth = 100;
		int buttonheight = 20;
	 
		Rect menu1 = new Rect(box_x, box_y - 60, boxwidth * 2, boxheight);
		GUI.Box(menu1, "");

		
		//draw car difficulty and lap slider
		Rect menu = new Rect(box_x, box_y, boxwidth * 2, boxheight * 2);


        // The opponent count is only editable in single player. The laps slider below stays
        // enabled in every mode.
        if(game != gamemode.singleplayer)
	        GUI.enabled =false;


				
				
		//opponents slider
		Rect opolabel = new Rect(menu1.x + 20, menu1.y + 10, 160, 20);
		GUI.Label(opolabel, "Oponents " + HouseRacers.numAIoponents);
				
		Rect opobar = new Rect(menu1.x + 20, menu1.y + 30, 160, 10);
		// The cast truncates, so 5 is reached only at the far right end and any position maps into
		// 1 to 5.
		HouseRacers.numAIoponents = (int)GUI.HorizontalSlider (opobar, HouseRacers.numAIoponents, 1f, 5.0f);
			
			
        GUI.enabled =true;
        
		//lap slider
		Rect laplabel = new Rect(menu1.x + 20 + 200, menu1.y + 10, 160, 20);
			GUI.Label(laplabel, "Laps " + HouseRacers.numLaps);
				
		Rect lapbar = new Rect(menu1.x + 20 + 200, menu1.y + 30, 160, 10);
	    // Same truncation here, giving 1 to 10 laps.
	    HouseRacers.numLaps = (int)GUI.HorizontalSlider (lapbar, HouseRacers.numLaps, 1f, 10f);
		
		
		// levelw is the gap between tiles (10% of the width) and levelh the side of a square tile,
		// so four tiles and five gaps fill the width. For a 1000 px screen: gap 100, tile (1000 -
		// 500) / 4 = 125, tiles at x = 100, 325, 550 and 775, the last ending 100 px from the
		// edge.
		levelw = (Screen.width) * 10.0f / 100.0f ;
		
		levelh = (Screen.width - (5 * levelw))/ 4.0f;
		
		float lvl_y = Screen.height / 2;
			
			// The first row ends 5 px above the vertical centre, and the second row starts at the
			// centre.
			lvl_y -=5;
			lvl_y -=levelh;
			
			Rect level1 = new Rect(levelw, lvl_y, levelh, levelh);
			Rect level2 = new Rect((levelw * 2) + levelh, lvl_y, levelh, levelh);
			Rect level3 = new Rect((levelw * 3) + (levelh*2), lvl_y, levelh, levelh);
			Rect level4 = new Rect((levelw * 4) + (levelh*3), lvl_y, levelh, levelh);
			
			lvl_y +=5;
			lvl_y +=levelh;
			
			Rect level5 = new Rect(levelw, lvl_y, levelh, levelh);
			Rect level6 = new Rect((levelw * 2) + levelh, lvl_y, levelh, levelh);
			Rect level7 = new Rect((levelw * 3) + (levelh*2), lvl_y, levelh, levelh);
			Rect level8 = new Rect((levelw * 4) + (levelh*3), lvl_y, levelh, levelh);
			
			
		
		//Track level
		Texture levelicon;
		
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track4)
			levelicon = logo_track4;
		else
			levelicon = logo_track4_off;
		
		if (GUI.Button(level1, levelicon))
			HouseRacers.playerselectedlevel = HouseRacersLevels.Track4;
			
			
		
		
		//Garden level
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Garden)
			levelicon = logo_garden;
		else
			levelicon = logo_garden_off;

		if (GUI.Button(level2, levelicon))
			HouseRacers.playerselectedlevel = HouseRacersLevels.Garden;
		
	
		//Attic level
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Attic)
			levelicon = logo_attic;
		else
			levelicon = logo_attic_off;

		if (GUI.Button(level3, levelicon))
			HouseRacers.playerselectedlevel = HouseRacersLevels.Attic;
	
	
		
			//Living room level
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.LivingRoom)
			levelicon = logo_livingroom;
		else
			levelicon = logo_livingroom_off;
			
		if (GUI.Button(level4, levelicon))
			HouseRacers.playerselectedlevel = HouseRacersLevels.LivingRoom;
		
		
		
		
		//Hills level
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Hills)
			levelicon = logo_hills;
		else
			levelicon = logo_hills_off;

		if (GUI.Button(level5, levelicon))
			HouseRacers.playerselectedlevel = HouseRacersLevels.Hills;
		
		
		
		//Valley level
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race2)
			levelicon = logo_race2;
		else
			levelicon = logo_race2_off;

		if (GUI.Button(level6, levelicon))
			HouseRacers.playerselectedlevel = HouseRacersLevels.Race2;
	

		//Sands level
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race3)
			levelicon = logo_race3 ;
		else
			levelicon = logo_race3_off ;

		if (GUI.Button(level7, levelicon))
			HouseRacers.playerselectedlevel = HouseRacersLevels.Race3;
	
	
			//Track8 level
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track5)
			levelicon = logo_track5;
		else
			levelicon = logo_track5_off;

		if (GUI.Button(level8, levelicon))
			HouseRacers.playerselectedlevel = HouseRacersLevels.Track5;
	
		
		//title
			
		int lvl_index = 0;
				
		// Index 0 remains when no level matches, so HouseRacersLevelsNames needs an entry at 0 as
		// well as at 1 to 8.
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track4) lvl_index=1;
			if(HouseRacers.playerselectedlevel == HouseRacersLevels.Garden) lvl_index=2;
			if(HouseRacers.playerselectedlevel == HouseRacersLevels.Attic) lvl_index=3;
			if(HouseRacers.playerselectedlevel == HouseRacersLevels.LivingRoom) lvl_index=4;
			
			if(HouseRacers.playerselectedlevel == HouseRacersLevels.Hills) lvl_index=5;
			if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race2) lvl_index=6;
			if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race3) lvl_index=7;
			if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track5) lvl_index=8;
			
		Rect lblback = new Rect(Screen.width / 2 -100, Screen.height / 2  - levelh - 20*3 , 200,40);
		GUI.Box(lblback, "Level");		
			
		GUIStyle style = new GUIStyle();
			style.alignment = TextAnchor.MiddleCenter;
		style.normal.textColor = Color.white;

		GUI.color = Color.white;
		Rect lbl = new Rect(Screen.width / 2 -100, Screen.height / 2  - levelh - 20*3 + 10, 200,40);
		GUI.Label(lbl, HouseRacers.HouseRacersLevelsNames[lvl_index], style);
		
		
		
			//OKbutton
					
		GUI.Box(menu, "Select Level");
		
        // In trial mode only the Garden level can be confirmed.
        if(trial && HouseRacers.playerselectedlevel != HouseRacersLevels.Garden)
	        GUI.enabled =false;
		
		Rect okbtn = new Rect(  menu.x + (menu.width / 2) - (buttonwidth /2),  menu.y + (menu.height / 2 -  (buttonheight / 2)), buttonwidth, buttonheight);
        if (GUI.Button(okbtn, "Ok!"))
		{
			PlayClick();
			if(game == gamemode.singleplayer) activemenu = menus.selectplayername;
			if(game == gamemode.multiplayer_server) activemenu = menus.selectplayername;
			
				 
		}
        GUI.enabled =true;

		//Exit button
		Rect exitbtn = new Rect(  menu.x + (menu.width / 2) - (buttonwidth /2),  menu.y + menu.height - (buttonheight + 10),  buttonwidth, buttonheight);
		
		if (GUI.Button(exitbtn, "Exit"))
		{
			PlayClick();
			ShowObjects(true);
			activemenu = menus.intro;
			
			game = gamemode.none;		
		}	
	}
	
	
	
	
	void drawSelectPlayerName()
	{
	
		//player name
		Rect plname = new Rect( Screen.width / 2 - 100,Screen.height -195,200,20);
		// Names are limited to 15 characters and saved only when the OK button is pressed.
		HouseRacers.playername = GUI.TextField(plname, HouseRacers.playername ,15);
		
	
		int boxwidth = 200;
		int boxheight = 50;
		
		int box_x = Screen.width / 2 - boxwidth;
		int box_y = Screen.height - (boxheight * 2 + 50);
		
		int buttonwidth = 100;
		int buttonheight = 20;
		 
		
		Rect menu = new Rect(box_x, box_y, boxwidth * 2, boxheight * 2);
        GUI.Box(menu, "Select player name");
        
        
        
        //ok button
        
        string txtok;
        
        if(game == gamemode.singleplayer)
        	txtok = "Go!";
        else
        	txtok = "Ok";

		
		Rect okbtn = new Rect(  menu.x + (menu.width / 2) - (buttonwidth /2),  menu.y + (menu.height / 2 -  (buttonheight / 2)), buttonwidth, buttonheight);
        if (GUI.Button(okbtn, txtok))
		{
			PlayClick();
			PlayerPrefs.SetString("PlayerName",  HouseRacers.playername);
				
				if(game == gamemode.singleplayer) //singleplayer
				{
					// The scene names must match the built scenes. If no level matches, nothing
					// loads and the menu stays open.
					if(HouseRacers.playerselectedlevel == HouseRacersLevels.Attic)
						Application.LoadLevel("attic");
			
					if(HouseRacers.playerselectedlevel == HouseRacersLevels.Garden)
						Application.LoadLevel("garden");
			
					if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track4)
						Application.LoadLevel("track4");

					if(HouseRacers.playerselectedlevel == HouseRacersLevels.LivingRoom)
						Application.LoadLevel("livingroom");
					
					
					if(HouseRacers.playerselectedlevel == HouseRacersLevels.Hills)
						Application.LoadLevel("hills");
					
					if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race2)
						Application.LoadLevel("race2");
					
					
					if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race3)
						Application.LoadLevel("race3");
					
					if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track5)
						Application.LoadLevel("track5");										
				}
				else if(game == gamemode.multiplayer_client)
				{
					//connect to server
					Network.Connect(PlayerPrefs.GetString("serverip"), HouseRacers.networkport);
					Network.useNat = false;
					activemenu = menus.selectclient;
				}
				else if(game == gamemode.multiplayer_server)
				{
					Network.useNat = false;
					// Accepts up to 32 connections on HouseRacers.networkport, the same port
					// clients connect to.
					Network.InitializeServer(32, HouseRacers.networkport);
					activemenu = menus.selectserver;
				}
				
				
		}
		
		//Exit button
		Rect exitbtn = new Rect(  menu.x + (menu.width / 2) - (buttonwidth /2),  menu.y + menu.height - (buttonheight + 10),  buttonwidth, buttonheight);
        if (GUI.Button(exitbtn, "Exit"))
		{
				PlayClick();
				ShowObjects(true);
				game = gamemode.none;
				activemenu = menus.intro;
			

		}
	}
	
	void drawSelectMultiplayerGame()
	{
		int boxwidth = 100;
		int boxheight = 100;
		
		int box_x = Screen.width / 2 - boxwidth;
		int box_y = Screen.height / 2 - boxheight;
		
		int buttonwidth = boxwidth - 40;
		int buttonheight = 20;
		 
		
		Rect menu = new Rect(box_x, box_y, boxwidth * 2, boxheight * 2);
        GUI.Box(menu, "Multiplayer");

		
		Rect pbtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 40, buttonwidth * 2, buttonheight);
		if (GUI.Button(pbtn, "Create"))
		{
			PlayClick(); 
			game = gamemode.multiplayer_server;
			activemenu = menus.selectcar;
		}
		
		Rect obtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 70, buttonwidth * 2, buttonheight);
		if (GUI.Button(obtn, "Join"))
		{
			PlayClick(); 
			game = gamemode.multiplayer_client;
			activemenu = menus.selectcar;
		}
		
		
		Rect exitbtn = new Rect(box_x + (boxwidth - buttonwidth), box_y + 160, buttonwidth * 2, buttonheight);
		if (GUI.Button(exitbtn, "Exit"))
		{
			ShowObjects(true);
			PlayClick();
			game = gamemode.none;
			activemenu = menus.intro;
		}	
	}
	
	void drawServerWindow()
	{
		int boxwidth = 100;
		int boxheight = 100;
		
		int box_x = Screen.width / 2 - boxwidth;
		int box_y = Screen.height / 2 - boxheight;
		

		Rect menu = new Rect(box_x, box_y, boxwidth * 2, boxheight * 2);
        GUI.Box(menu, "Clients connected " + netplayers.Count.ToString());
      	
      	
      	if(Time.timeSinceLevelLoad - timeServersendinfo > 2.0f)
      	{
      		timeServersendinfo = Time.timeSinceLevelLoad;
      	}
      	
		//client list....
		for(int i=0; i<netplayers.Count; i++)
		{
			
			GUIStyle style = new GUIStyle();
	
			string ready;
			
			
			
			if(netplayers[i].readystatus)
			{
			 style.normal.textColor = Color.green;
			 ready = "ready";
			}else{
			 style.normal.textColor = Color.red;
			 ready = "not ready";
			}
			
			
			Rect player = new Rect(menu.x + 20, menu.y + 40 + (20 * i), 100, 20);
			GUI.Label(player, netplayers[i].playername);
			
			Rect ready_rect = new Rect(menu.x + 20 + 100, menu.y + 40 + (20 * i), 100, 20);
			
			GUI.Label(ready_rect, ready, style);

		}
		
		
		//if all clients are ready -> start level
		
		//okButton
		
       
		
		Rect okbutton = new Rect(menu.x + (menu.width / 2) - 50, menu.y + menu.height - 30, 100, 20);
		if (GUI.Button(okbutton, "Go!"))
		{
			PlayClick();
			//if all players are are ready
			
			bool allready = true;
			
			// An empty list leaves allready true, so with no clients connected Go starts the race
			// for the host alone.
			for(int i = 0; i < netplayers.Count; i++)
			{
				if(!netplayers[i].readystatus) allready = false;
			}
			
			
			
			if(allready)
			{
			string levelname = "";
			int prefix = 0;
			
			
				if(HouseRacers.playerselectedlevel == HouseRacersLevels.Attic)
				{
					levelname = "attic";
					prefix = 3;
				}
		
				if(HouseRacers.playerselectedlevel == HouseRacersLevels.Garden)
				{
					levelname = "garden";
					prefix = 2;
				}
		
				if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track4)
				{
					levelname = "track4";
					prefix = 1;
				}

				if(HouseRacers.playerselectedlevel == HouseRacersLevels.LivingRoom)
				{
					levelname = "livingroom";
					prefix = 4;
				}
				
				if(HouseRacers.playerselectedlevel == HouseRacersLevels.Hills)
				{
					levelname = "hills";
					prefix = 5;
				}
					
				if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race2)
				{
					levelname = "race2";
					prefix = 6;
				}
				
				
				if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race3)
				{
					levelname = "race3";
					prefix = 6;
				}
					
				if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track5)
				{
					levelname = "track5";
					prefix = 6;
				}
				
				
				
				
	
			// Clears buffered RPCs in groups 0 and 1, so players who join later do not replay
			// calls made in the lobby.
			Network.RemoveRPCsInGroup(0);   
	        Network.RemoveRPCsInGroup(1);
	        prefix =1;
			// RPCMode.All includes the host, so the server loads the level through the same path
			// as its clients.
			networkView.RPC("RPC_GoLevel", RPCMode.All, levelname, prefix);

			}
			
			
		}
		
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		//waiting for clients
		
		
		Rect wait = new Rect( Screen.width / 2 - 200,Screen.height - 150,400,100);
		GUI.Box(wait, "Waiting for clients...");
		
		
		string sip = "Server IP ";
		
		sip += Network.player.ipAddress;
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		Rect cip = new Rect(wait.x,wait.y + 30,400,20);
		GUI.Label(cip, sip);
		
		//Exit button
		Rect exitbtn = new Rect(wait.x + (wait.width / 2) - 50,wait.y + wait.height - 30, 100, 20);
		if (GUI.Button(exitbtn, "Exit"))
			{
			PlayClick();
			ShowObjects(true);
			activemenu = menus.intro;
			
			game = gamemode.none;
			// On the host this closes every client connection as well.
			Network.Disconnect();
		
			}

	}
	
	void drawClientWindow()
	{
		Rect menu = new Rect( Screen.width / 2 - 100,Screen.height / 2 - 100,200,200);
		GUI.Box(menu, "Server");
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		//server name
		Rect sname = new Rect(menu.x,menu.y+40,200,20);
		GUI.Label(sname, "Server Name = " + netserver.playername);
		
		//num clients
		Rect numclients = new Rect(menu.x,menu.y+60,200,20);
		GUI.Label(numclients, "Clients connected = " + netserver.numclients.ToString());
		
		//level
		Rect slevel = new Rect(menu.x,menu.y+80,200,20);
		GUI.Label(slevel, "Level = " + netserver.level);
		
		//num laps
		Rect slaps = new Rect(menu.x,menu.y+100,200,20);
		GUI.Label(slaps, "Laps = " + netserver.laps.ToString());
		
		Rect sversion = new Rect(menu.x,menu.y+120,200,20);
		GUI.Label(sversion, "Version = " + netserver.version.ToString());
		
		//I'm ready button
		bool previousstatus = playerclientready;
		Rect readybtn = new Rect(menu.x + (menu.width / 2) - 50,menu.y + menu.height - 30, 200, 20);
		playerclientready = GUI.Toggle(readybtn, playerclientready,"Ready!");
		
		// The RPC goes out only when the toggle changes, not on every GUI pass.
		if(previousstatus != playerclientready)
			networkView.RPC("RPC_playersendinfo", RPCMode.Server, Network.player, playerclientready, HouseRacers.playername); 
		
		
		Rect wait = new Rect( Screen.width / 2 - 200,Screen.height - 150,400,100);
		GUI.Box(wait, "Waiting for server...");

		//Exit button
		Rect exitbtn = new Rect(wait.x + (wait.width / 2) - 50,wait.y + wait.height - 30, 100, 20);
		if (GUI.Button(exitbtn, "Exit"))
			{     
			PlayClick();
			ShowObjects(true);
			activemenu = menus.intro;
			
			game = gamemode.none;
			Network.Disconnect();
		
			}

	}
	
	/// <summary>
	/// Called by clients on the server. The isServer check makes it do nothing elsewhere.
	/// </summary>
	[RPC] void RPC_playersendinfo(NetworkPlayer player, bool ready, string name)
	{
		
		//server receive info.. store it into player array
		if(Network.isServer)
		{
			// Only entries already added in OnPlayerConnected are updated. A message from a player
			// not in the list changes nothing.
			for(int i=0; i<netplayers.Count; i++)
			{
				if(netplayers[i].netplayer == player)
				{
					netplayers[i].playername = name;
					netplayers[i].readystatus = ready;
				}
			}
		}
	}
	
	[RPC] void RPC_serversendinfo(NetworkPlayer server, string name, int numclients, int version, string level, int laps)
	{
		// Only clients store this, so the server ignores the call.
		if(Network.isClient)
		{
			netserver.playername = name;
			netserver.netplayer = server;
			netserver.numclients = numclients;
			netserver.version = version;
			netserver.level = level;
			netserver.laps = laps;
			
			// The client takes the server's lap count, so everyone races the same number of laps.
			HouseRacers.numLaps = netserver.laps;
		}
	}
	
	/// <summary>
	/// Runs on the host and every client. The order matters. Sending on group 0 stops and the
	/// incoming queue pauses before the scene changes, so no message reaches objects of the old
	/// scene. The level prefix is then set so the new level's network view IDs are told apart from
	/// the old ones. Only then does the load start.
	/// </summary>
	[RPC] IEnumerator RPC_GoLevel(string levelname, int levelprefix)
	{
				//turn off outgoing network messages
                Network.SetSendingEnabled(0,false);
                //stop incoming network messages
                Network.isMessageQueueRunning = false;
                //pass the prefix
                Network.SetLevelPrefix(levelprefix);
        
                Application.LoadLevel(levelname);
        
                // Waits 3 seconds after the load request before letting messages through again. If
                // the load destroys this object first, the coroutine never resumes, and OnDestroy
                // restores both settings instead.
                yield return StartCoroutine(sleep());

                
                
                Network.isMessageQueueRunning = true;
                
                Network.SetSendingEnabled(0,true);
	}
	
	
	
	
	IEnumerator sleep()
	{
   		yield return new WaitForSeconds(3.0f);
	}
	
	//the level's scene has replaced this one: let network messages through again
	void OnDestroy()
	{
		// Must mirror the last two lines of RPC_GoLevel. Without them the new scene would start
		// with the queue paused and sending on group 0 turned off.
		Network.isMessageQueueRunning = true;
		Network.SetSendingEnabled(0,true);
	}
	
	
	// networking events comes here
	
	void OnConnectedToServer()
	{
		Debug.Log("Connected to server");
		
		// Sends the name and ready flag at once, so the server replaces its "waiting..."
		// placeholder.
		networkView.RPC("RPC_playersendinfo", RPCMode.Server, Network.player, playerclientready, HouseRacers.playername); 
	}
	
	void OnDisconnectedFromServer(NetworkDisconnection info)
	{
		if (Network.isServer)
			Debug.Log("Local server connection disconnected");
		else
	        if (info == NetworkDisconnection.LostConnection)
	            Debug.Log("Lost connection to the server");
	        else
	            Debug.Log("Successfully diconnected from the server");
	}
	
	void OnFailedToConnect(NetworkConnectionError error)
	{
		Debug.Log("Could not connect to server: " + error);
	}
	
	
	void OnServerInitialized()
	{
	    Debug.Log("Server initialized and ready" +  Network.player.ipAddress);
	}
	    
	void OnPlayerConnected(NetworkPlayer player)
	{
	    Debug.Log("Player " + playerCount + " connected from " + player.ipAddress + ":" + player.port);
	    
	    //!! clients check..
	    
		if(Network.connections.Length > 4)
			Network.CloseConnection(player, true);
	
	
		//store player data into client array
		
		bool existing = false;
		
		// Entries are keyed by NetworkPlayer. This check keeps one entry per player if the event
		// repeats.
		for(int i=0; i<netplayers.Count; i++)
		{
			if(netplayers[i].netplayer == player)
				existing = true;
		}
		if(!existing)
		{
			houseracersnetplayerinfo p = new houseracersnetplayerinfo();
			p.netplayer = player;
			p.playername = "waiting...";
			p.readystatus = false;
		
			netplayers.Add(p);
		}
	  
		//broadcast server data
		
		string level = "";	
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Attic) level = "Attic";
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Garden) level = "Garden";
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.LivingRoom) level = "Living Room";
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track4) level = "Track1";
		

		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Hills) level = "Hills";
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race2) level = "Valley";
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Race3) level = "Sands";
		if(HouseRacers.playerselectedlevel == HouseRacersLevels.Track5) level = "Track8";

		// Sent to all clients on every new connection, so each client's count and level text
		// refresh. The displayed level names differ from the scene names. level stays an empty
		// string when the selected level matches none of the cases.
		networkView.RPC("RPC_serversendinfo", RPCMode.Others, Network.player, HouseRacers.playername , Network.connections.Length ,HouseRacers.version , level , HouseRacers.numLaps);
		
		
	}
	
	void OnPlayerDisconnected(NetworkPlayer player)
	{
	    Debug.Log("Clean up after player " + player.ToString());
    	//remove player data from array
		for(int i=0; i<netplayers.Count; i++)
		{
			if(netplayers[i].netplayer == player)
				netplayers.Remove(netplayers[i]);
		}
		
		// Drops the buffered RPCs from that player and destroys the objects it instantiated over
		// the network.
		Network.RemoveRPCs(player);
		Network.DestroyPlayerObjects(player);
	}
	
	
	
	//update and license
	
	void drawLicense_Check()
	{
		
		Rect menu = new Rect(Screen.width / 2 - 200,Screen.height / 2 - 120,400,120);
		GUI.Box(menu, "License");
		
		
		//license verify user entry
		Rect lbl = new Rect(menu.x + 20, menu.y + 30, 200, 20);
		GUI.Label(lbl, "Please enter your License");
		
		
		Rect txt = new Rect(menu.x + 20, menu.y + 55, 360, 20);
		// The text is read from and written back to PlayerPrefs on every pass. It is verified only
		// when Ok is pressed, and again by Start on the next launch.
		string userlic = GUI.TextField(txt, 	PlayerPrefs.GetString("License"));
		PlayerPrefs.SetString("License", userlic);
		
		
		Rect okbutton = new Rect(menu.x + (menu.width / 2) - 50, menu.y + 85, 100, 20);
		if (GUI.Button(okbutton, "Ok"))
		{
			PlayClick();
			license lic = new license();
			
			
			// An invalid license leads to a screen whose only button quits.
			if(lic.verify(userlic))
				activemenu = menus.license_valid;
			else
				activemenu = menus.license_invalid;
		}

		Rect trialbutton = new Rect(menu.x + 20, menu.y + 85, 100, 20);
		if (GUI.Button(trialbutton, "Trial"))
		{
			PlayClick();
			// trial is only set here and never cleared in this class, so it lasts until the game
			// restarts.
			trial = true;
			activemenu = menus.trialwarning;		
		}
		
	}
	
	void drawLicense_Valid()
	{
		Rect menu = new Rect(Screen.width / 2 - 200,Screen.height / 2 - 120,400,120);
		GUI.Box(menu, "License Valid");

		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		Rect msg = new Rect(menu.x, menu.y + 35, 400, 20);
		GUI.Label(msg, "Thank you for purchasing House Racers!");

		Rect okbutton = new Rect(menu.x + (menu.width / 2) - 50, menu.y + 85, 100, 20);
		
		if (GUI.Button(okbutton, "Ok"))
		{
			PlayClick();
			activemenu = menus.intro;		
		}
	}
	
	void drawLicense_Invalid()
	{
		Rect menu = new Rect(Screen.width / 2 - 200,Screen.height / 2 - 120,400,120);
		GUI.Box(menu, "License Invalid");
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		{	
		Rect msg = new Rect(menu.x, menu.y + 35, 400, 20);
		GUI.Label(msg, "Your license is invalid, please contact us.");
		
		Rect okbutton = new Rect(menu.x + (menu.width / 2) - 50, menu.y + 85, 100, 20);

		if (GUI.Button(okbutton, "Ok"))
		{
			PlayClick();
			 Application.Quit();		
		}
		}
	}
	
	bool needupdate = true;
	int availableupdateversion;
	bool updatestarted = false;
	
	void LoadUpdate()
	{
		updatestarted = true;
		string url = "http://www.starfield.example/update/houseracers.xml";
		WWW www = new WWW(url);

		while (!www.isDone)
		{
			Debug.Log("checking.. is done=" + www.isDone);
		}

		Debug.Log("is done=" + www.isDone);
		Debug.Log("www error=" + www.error);

		Debug.Log("www data=" + www.data);
	   
		// This code checks the link to the XML, get it's text and creates a node out of it
		if (www.error == null)
		{
		   
		    XmlDocument xml = new XmlDocument();
		    // With no resolver, DTDs and external entities in the downloaded XML are not fetched.
		    xml.XmlResolver = null;
		    xml.LoadXml(www.data);

		    // XmlNodeList's indexer returns null when the element is missing, hence the null check
		    // below.
		    XmlNode houseracersNode = xml.GetElementsByTagName("HouseRacers")[0];

		    Debug.Log("XML-" + (houseracersNode != null ? houseracersNode.OuterXml : ""));
			if(houseracersNode != null)
			{
				// The version is the text of the first child of the HouseRacers element. int.Parse
				// throws on non-numeric text.
				availableupdateversion = int.Parse(houseracersNode.FirstChild.InnerText);
				
				Debug.Log("version=" + houseracersNode.FirstChild.InnerText);
				
				// The comparison is strictly greater, so an equal version counts as no update.
				if(availableupdateversion > HouseRacers.version) 
					needupdate = true;
				else
						needupdate = false;
			}
			else
				needupdate = false;
		    
		}
		else
		{
		    //print out a no news in case the program it not able to retrieve the XML.
			needupdate = false;
		    Debug.Log("ERROR: " + www.error);

		}
		
		www.Dispose(); 
    	www = null;
	}

	void drawUpdate_Check()
	{
		Rect menu = new Rect(Screen.width / 2 - 200,Screen.height / 2 - 120,400,120);
		GUI.Box(menu, "Checking for update...");
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		Rect msg = new Rect(menu.x, menu.y + 35, 400, 20);
		GUI.Label(msg, "Please wait..");
		
	
		Rect okbutton = new Rect(menu.x + (menu.width / 2) - 50, menu.y + 85, 100, 20);
		if (GUI.Button(okbutton, "Later"))
		{
			activemenu = menus.intro;
			updatestarted = false;
		}
		
		// updatestarted makes LoadUpdate run once per visit. The result is applied in the same
		// pass and the flag reset, so the next visit checks again.
		if(!updatestarted) LoadUpdate();
		
			
		//check...
		if(needupdate)
		{
			activemenu = menus.update_available;
			updatestarted = false;
		}
		else
		{
			activemenu = menus.update_unavailable;
			updatestarted = false;
		}
	
		

	}
	
	void drawUpdate_Available()
	{
		Rect menu = new Rect(Screen.width / 2 - 200,Screen.height / 2 - 120,400,120);
		GUI.Box(menu, "Checking for update...");
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		Rect msg = new Rect(menu.x, menu.y + 35, 400, 20);
		GUI.Label(msg, "Update v." + availableupdateversion.ToString() + " available.");

		Rect okbutton = new Rect(menu.x + (menu.width / 2) - 50 - 100, menu.y + 85, 100, 20);
		
		if (GUI.Button(okbutton, "Update Now"))
			{
				PlayClick();
				Application.OpenURL("http://www.starfield.example");
				Application.Quit();
			}
		
		Rect latebutton = new Rect(menu.x + (menu.width / 2) - 50 + 100, menu.y + 85, 100, 20);
		if (GUI.Button(latebutton, "Later"))
		{
			PlayClick();
			activemenu = menus.intro;
		}

	}
	
	void drawUpdate_Unavailable()
	{
	
		Rect menu = new Rect(Screen.width / 2 - 200,Screen.height / 2 - 120,400,120);
		GUI.Box(menu, "Checking for update...");
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		Rect msg = new Rect(menu.x, menu.y + 35, 400, 20);
		GUI.Label(msg, "No update available or no internet connexion");

		Rect okbutton = new Rect(menu.x + (menu.width / 2) - 50, menu.y + 85, 100, 20);
		
		if (GUI.Button(okbutton, "Ok"))
			{
			PlayClick();
			activemenu = menus.intro;
			}
	}
	
	
	
	void drawAbout()
	{
		Rect menu = new Rect(Screen.width / 2 - 200,Screen.height / 2 - 210,400,440);
		GUI.Box(menu, "About");
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		
		// spacer advances 35 px between sections and 15 px between lines within a section.
		int spacer = 35;

		Rect cop = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(cop, "Starfield Studio srl");
		spacer +=35;

		
		//code
		Rect code = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(code, "House Racers Team");
		spacer +=35;
		
		Rect progteaml = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(progteaml, "Programming");
		spacer +=15;
		
		Rect team1 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(team1, "John Sample");
		spacer +=35;

		
		//graphics
		Rect art1 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(art1, "Graphics");
		spacer +=15;
		
		Rect art11 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(art11, "Chris Example");
		spacer +=15;
		
		Rect art12 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(art12, "Jane Sample");
		spacer +=15;
		
		
		Rect art13 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(art13, "John Sample");
		spacer +=15;
		
		Rect art3 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(art3, "Additional graphics (c) Loopix-Project");
		spacer +=35;
		
		//music
		Rect snd1 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(snd1, "Music");
		spacer +=15;
		
		Rect snd11 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(snd11, "Sam Placeholder");
		spacer +=35;
		
		
		
		
		Rect thanks4 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(thanks4, "Special Thanks");
		spacer +=15;
		
		Rect thanks41 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(thanks41, "Anna,Bella,Carl,Dora,Emil,Flora,Gus");
		spacer +=15;
		
		Rect thanks42 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(thanks42, "Hana,Ivo,Jonas,Kira,Lena");
		spacer +=15;
		
		Rect thanks43 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(thanks43, "Milo,Nils,Olga");
		spacer +=15;
		
		Rect thanks44 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(thanks44, "Pia & Rolf");
		spacer +=15;
		
		Rect thanks5 = new Rect(menu.x, menu.y + spacer, 400, 20);
		GUI.Label(thanks5, "...and many others!");
		spacer +=15;
		
		
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		//ok
		Rect okbtn = new Rect( menu.x + (menu.width / 2) - 50, menu.y + 400, 100, 20);
			
		if (GUI.Button(okbtn, "Ok"))
			{
			PlayClick();
			activemenu = menus.intro;
			}
		
		

	}
	
	
	void drawTrialWarning()
	{
		Rect menu = new Rect(Screen.width / 2 - 200, Screen.height / 2 - 120, 400, 120);
		GUI.Box(menu, "Trial Mode");
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		
		Rect msg = new Rect(menu.x, menu.y + 35, 400, 20);
		GUI.Label(msg, "Game is running in trial mode, features are disabled");
		
		Rect okbutton = new Rect(menu.x + (menu.width / 2) - 50, menu.y + 85, 100, 20);
		
		if (GUI.Button(okbutton, "Ok"))
		{
			PlayClick();
			activemenu = menus.intro;
		}
		
		
		Rect buybutton = new Rect(menu.x + 20, menu.y + 85, 100, 20);
		if (GUI.Button(buybutton, "Buy Now"))
		{
			PlayClick();
			 Application.OpenURL("http://www.starfield.example/houseracers.html");
		}

	}
	
	
	void drawDreamLandLogo()
	{
		//right bottom corner logo
		
		int logoWidth = DreamLandLogo.width;
		int logoHeight = DreamLandLogo.height;
		
		// Width is 15% of the screen and height keeps the texture's aspect. A 200 x 100 logo on a
		// 1000 px wide screen gives ratio 2, width 150 and height 75, drawn flush with the bottom
		// right corner.
		float ratio = (float)logoWidth / logoHeight;
		
		float nwidth = (Screen.width * 15.0f / 100.0f);
		float nheight = (1.0f / ratio) * nwidth;
		
		Rect dlframe = new Rect(Screen.width - (int)nwidth, Screen.height - nheight, (int)nwidth, (int)nheight);
		Rect uv = new Rect( 0, 0, 1, 1);
		GUIx.DrawTexture(dlframe, uv, DreamLandLogo);
		
	}
	
	public void drawBuyNow()
	{
		Rect menu = new Rect(20, Screen.height - 120, 140, 100);
		GUI.Box(menu, "Trial Mode");
		Rect buybutton = new Rect(menu.x + menu.width / 2 -50, menu.y + 30, 100, 20);
		if (GUI.Button(buybutton, "Buy Now!"))
		{
			 PlayClick();
			 Application.OpenURL("http://www.starfield.example/houseracers.html");
		}
		
		Rect lbl = new Rect(menu.x + menu.width / 2 -50, menu.y + 60, 100, 40);
		GUI.Label(lbl, "$4.95\nOnly!");	
	}
	

}
