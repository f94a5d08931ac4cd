// Starts the VAS server stand-in: QuareVex.Server [port, 9090 by default] [data file].
using System;
using System.IO;
using System.Threading;

namespace QuareVex.Server
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			var port = args.Length > 0 ? int.Parse(args[0]) : 9090;
			var data = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data.json");
			using (var server = VasServer.Start(port, data))
			{
				Console.WriteLine("[server] listening on 127.0.0.1:" + server.Port);
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
