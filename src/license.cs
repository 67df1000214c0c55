using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

public class license
{
	const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
	
	//a key as the shop sends it: four groups of four 0-9/A-Z joined by '-', the last group a check of the first three
	public bool verify(string key)
	{
		if(key == null || !Regex.IsMatch(key, @"^([0-9A-Z]{4}-){3}[0-9A-Z]{4}\z"))
			return false;
		
		byte[] hash = SHA256.HashData(Encoding.ASCII.GetBytes("HouseRacers " + key.Substring(0, 14)));
		
		string check = "";
		for(int i=0; i<4; i++)
			check += digits[hash[i] % digits.Length];
		
		return key.Substring(15) == check;
	}
}
