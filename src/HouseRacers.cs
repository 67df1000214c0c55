using UnityEngine;

//game settings, shared by the menu and the levels
public class HouseRacers
{
	public static string playername = "";
	public static int version = 1;
	
	public static int musicvolume = 100;
	public static int soundsvolume = 100;
	
	//1..6, slot 0 of the showroom is the empty stand
	public static int playerselectedcar = 1;
	public static HouseRacersLevels playerselectedlevel;
	public static int numAIoponents = 3;
	public static int numLaps = 3;
	
	public static int networkport = 25000;
	
	//indexed by the level screen's lvl_index, 0 = no level picked yet
	public static string[] HouseRacersLevelsNames = { "none", "Track1", "Garden", "Attic", "Living Room", "Hills", "Valley", "Sands", "Track8" };
}
