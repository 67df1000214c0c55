using UnityEngine;

public class markSection
{
	public float intensity;
	public Vector3 normal;
	public Vector3 pos;
	//pointer to the right and left margins
	public Vector3 posl, posr;
	/// <summary>
	/// Starts at -1, meaning no list index has been assigned yet.
	/// </summary>
	public int lastIndex = -1;
}
