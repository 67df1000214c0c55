// Stand-in for the engine's web request.
namespace UnityEngine
{
	public class WWW
	{
		public bool isDone;
		public string data = "";
		public string error;

		public WWW(string url)
		{
			error = "not connected";
			isDone = true;
		}

		public void Dispose()
		{
		}
	}
}
