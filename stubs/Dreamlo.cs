// A small stand-in for the dreamlo leaderboard on 127.0.0.1: keeps NAME and SCORE of each /add/NAME/SCORE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class Dreamlo
{
	public Dictionary<string, string> scores = new Dictionary<string, string>();

	public Dreamlo(int port)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(() => {
			while (true)
			{
				using TcpClient client = listener.AcceptTcpClient();
				StreamReader reader = new StreamReader(client.GetStream());
				string[] url = reader.ReadLine().Split(' ')[1].Split('/');
				while (!string.IsNullOrEmpty(reader.ReadLine())) { }
				string name = Uri.UnescapeDataString(url[^2]);
				lock (scores) scores[name] = url[^1];
				Console.WriteLine(name + " " + url[^1]);
				client.GetStream().Write("HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n"u8);
			}
		}) { IsBackground = true }.Start();
	}
}
