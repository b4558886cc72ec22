// The stand-in servers' start: `dotnet run --project stubs/Servers -- [chatPort] [geocodePort]`
// (defaults 12400 and 12401); both serve 127.0.0.1 only, until Ctrl+C.
using System;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int chatPort = args.Length > 0 ? int.Parse(args[0]) : ChatServer.DefaultPort;
            int geocodePort = args.Length > 1 ? int.Parse(args[1]) : GeocodeServer.DefaultPort;
            ChatServer chat = ChatServer.Start(chatPort);
            GeocodeServer geocode = GeocodeServer.Start(geocodePort);
            Console.WriteLine("chat server: ws://127.0.0.1:" + chatPort + "/");
            Console.WriteLine("reverse geocode: http://127.0.0.1:" + geocodePort + "/v3/geocode/regeo?location=LON,LAT");
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            stop.Wait();
            chat.Stop();
            geocode.Stop();
        }
    }
}
