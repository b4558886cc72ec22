// Stands in for the reverse-geocode web service src/ChatLocationUtil.cs asks
// (GET ...?key=K&location=LON,LAT): an HTTP server on 127.0.0.1 answering
// { "status": "1", "regeocode": { "addressComponent": { "province", "adcode" } } } with the province of a
// small table whose entry lies nearest the position; { "status": "0" } when the location is unreadable.
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Servers
{
    public class GeocodeServer
    {
        public const int DefaultPort = 12401;

        static readonly (string province, string adcode, double lat, double lon)[] Provinces =
        {
            ("北京市", "110000", 39.90, 116.41),
            ("上海市", "310000", 31.23, 121.47),
            ("浙江省", "330000", 30.27, 120.15),
            ("湖北省", "420000", 30.59, 114.31),
            ("广东省", "440000", 23.13, 113.26),
            ("四川省", "510000", 30.57, 104.07),
        };

        readonly HttpListener _listener = new HttpListener();

        GeocodeServer(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static GeocodeServer Start(int port = DefaultPort)
        {
            var server = new GeocodeServer(port);
            server._listener.Start();
            Task.Run(server.AcceptLoop);
            return server;
        }

        public void Stop()
        {
            _listener.Close();
        }

        async Task AcceptLoop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body = Encoding.UTF8.GetBytes(Answer(context.Request.QueryString["location"]));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>The answer for "LON,LAT".</summary>
        public static string Answer(string location)
        {
            string[] parts = (location ?? "").Split(',');
            if (parts.Length != 2
                || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double lon)
                || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double lat))
            {
                return new JsonObject { ["status"] = "0", ["info"] = "INVALID_PARAMS" }.ToJsonString();
            }
            var best = Provinces[0];
            double bestDistance = double.MaxValue;
            foreach (var p in Provinces)
            {
                double dLat = p.lat - lat;
                double dLon = (p.lon - lon) * Math.Cos(lat * Math.PI / 180);
                double distance = dLat * dLat + dLon * dLon;
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = p;
                }
            }
            return new JsonObject
            {
                ["status"] = "1",
                ["regeocode"] = new JsonObject
                {
                    ["addressComponent"] = new JsonObject { ["province"] = best.province, ["adcode"] = best.adcode }
                }
            }.ToJsonString();
        }
    }
}
