using System;
using System.Collections;
using System.Net;

namespace App
{
	/// <summary>Reads the update server's version information ("version": key=value lines) at the address set in the settings.</summary>
	internal static class UpdateCheck
	{
		internal static Hashtable Read(string server)
		{
			Hashtable info = new Hashtable();
			using (WebClient client = new WebClient())
			{
				foreach (string line in client.DownloadString(new Uri(new Uri(server), "version")).Split('\n'))
				{
					int equals = line.IndexOf('=');
					if (equals > 0)
					{
						info[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
					}
				}
			}
			return info;
		}

		internal static bool IsNewer(Hashtable info)
		{
			return Version.TryParse(info["Version"] as string, out Version latest)
				&& latest > typeof(UpdateCheck).Assembly.GetName().Version;
		}
	}
}
