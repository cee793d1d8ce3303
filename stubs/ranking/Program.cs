// Stand-in for the game's ranking server, which cannot be had here: a small loopback server for the posts
// that top_php makes. newuser.php answers the next free id; log.php and top.php answer "ok" and print the
// fields that each post carried. The ids it gives live only as long as it runs.
// The game's URL stays as it is: start the game with http_proxy=http://127.0.0.1:8089 to reach this server.
using System;
using System.Linq;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

var app = WebApplication.Create(args);
int lastId = 0;
app.MapPost("/{page}", async (string page, HttpRequest request) =>
{
	var form = await request.ReadFormAsync();
	if (page == "newuser.php")
	{
		var id = Interlocked.Increment(ref lastId);
		Console.WriteLine("newuser.php: new player " + id);
		return id.ToString();
	}
	Console.WriteLine(page + ": " + string.Join(" ", form.Select(f => f.Key + "=" + f.Value)));
	return "ok";
});
app.Run(args.Contains("--urls") ? null : "http://127.0.0.1:8089");
