// dotnet run --project example -- LEVEL SCRIPT[:TAG] ...   then one line of input per click,
// trigger or Inspector value, as README.md shows.
using System;
using System.Linq;
using UnityEngine;

var quit = false;
Application.quitting += () => quit = true;
var host = new Host(int.Parse(args[0]), args.Skip(1).ToArray());
host.Frame();
host.Print();
string line;
while ((line = Console.ReadLine()) != null)
{
	// As in the engine, an exception in a handler is logged and the game goes on.
	try { host.Run(line.Trim()); }
	catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
	if (quit) { Console.WriteLine("quit"); break; }
	if (host.Unloaded) { Console.WriteLine("loaded level " + Application.loadedLevel); break; }
	host.Print();
}
