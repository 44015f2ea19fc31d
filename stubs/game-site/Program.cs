// Stand-in for the browser football-manager game site that ReBot_helper plays, written for this
// project's tests and tries (the real site can't be had here). Usage: game-site.exe [port], default 8080.
using System;
using System.Threading;

namespace GameSite
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            var site = new Site(port);
            site.Start();
            Console.WriteLine("game-site listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
