// Stand-in for the optimisation web service, which can't be had here (see OptimizeServer.cs).
// Usage: OptimizeService.exe [port]   (default 8731: http://127.0.0.1:8731/OptimizeService)
// The orders and items it is sent are kept in OptimizeService.xml beside the program.
using System;
using System.IO;
using System.Threading;

namespace OptimizeService
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            OptimizeServer server = new OptimizeServer(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OptimizeService.xml"));
            server.Start();
            Console.WriteLine("Vervangende optimalisatieservice luistert op " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
