// Stand-in for the game maker's web server: serves the file under a folder (default stubs/www/) named by
// the request's path, else 404. Usage: UpdateServer PORT [FOLDER]. The wildcard prefix also answers
// proxy-form requests, so a game started with http_proxy=http://127.0.0.1:PORT reaches it.
using System;
using System.IO;
using System.Net;

int port = int.Parse(args[0]);
string folder = args.Length > 1 ? args[1] : Path.Combine("stubs", "www");
HttpListener listener = new HttpListener();
listener.Prefixes.Add("http://*:" + port + "/");
listener.Start();
Console.WriteLine("serving " + Path.GetFullPath(folder) + " on port " + port);
while (true)
{
	HttpListenerContext context = listener.GetContext();
	string file = Path.Combine(folder, context.Request.Url.AbsolutePath.TrimStart('/'));
	Console.WriteLine(context.Request.Url + (File.Exists(file) ? "" : " 404"));
	if (File.Exists(file))
		context.Response.OutputStream.Write(File.ReadAllBytes(file));
	else
		context.Response.StatusCode = 404;
	context.Response.Close();
}
