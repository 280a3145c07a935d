// Stands in for an RFC 3161 time-stamp server: runs TimeStampServer on 127.0.0.1 with the port of its argument.
using System;
using System.Threading;

namespace TimeServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("TimeServer <port>");
                return 2;
            }

            using (var server = new TimeStampServer(port))
            {
                server.Start();
                Console.WriteLine("Time stamps at " + server.Url + " (Ctrl+C ends)");
                Thread.Sleep(Timeout.Infinite);
            }

            return 0;
        }
    }
}
