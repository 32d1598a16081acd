/*
 * Sends the player's saved play statistics to a remote server as an XML POST body. Upload copies
 * counters from IceCore.SaveManager into an IceStatistics snapshot and serializes it. MakeRequest
 * then writes the bytes and reads the reply asynchronously.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace Ice
{
	public class StatisticsManager
	{
		public class IceStatistics
		{
			public string PlayerGuid;
			public bool Premium;
			public int TimesPlayed;
			public int Victories;
			public int Loses;
			public int TotalGameTime;
			public bool Rated;
		}

		/// <summary>
		/// Built once and shared by every upload, since constructing an XmlSerializer is costly.
		/// </summary>
		private static XmlSerializer serializer = new XmlSerializer(typeof(IceStatistics));

		public static void Upload()
		{
			// TotalGameTime is cast to int, which drops any fractional part.
			IceStatistics request = new IceStatistics
			{
				PlayerGuid = IceCore.SaveManager.UserGUID.ToString(),
				Premium = IceCore.SaveManager.IsPremium,
				TimesPlayed = IceCore.SaveManager.TimesPlayed,
				Victories = IceCore.SaveManager.Victories,
				Loses = IceCore.SaveManager.Loses,
				TotalGameTime = (int) IceCore.SaveManager.TotalGameTime,
				Rated = IceCore.SaveManager.IsRated,
			};

			using (MemoryStream memoryStream = new MemoryStream())
			{
				serializer.Serialize(memoryStream, request);

				MakeRequest(memoryStream.ToArray());
			}
		}

		private static void MakeRequest(byte[] data)
		{
			try
			{
				// The tick count makes each URL unique, so caches cannot answer with an earlier
				// response.
				string url = "http://game-stats.example/ice/uplstats?nocache=" + DateTime.Now.Ticks.ToString();
				HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				// Upload returns before any network work happens, and each callback stage catches
				// its own exceptions.
				request.BeginGetRequestStream((requestResult) =>
				{
					try
					{
						using (Stream stream = request.EndGetRequestStream(requestResult))
						{
							stream.Write(data, 0, data.Length);
						}

						request.BeginGetResponse(responseResult => 
						{
							try
							{
								using (WebResponse response = request.EndGetResponse(responseResult))
								{
									using (Stream stream = response.GetResponseStream())
									{
										using (StreamReader read = new StreamReader(stream))
										{
											// The reply body is read and then discarded.
											read.ReadToEnd();
										}
									}
								}
							}
							catch
							{
							}
						}, 
						null);
					}
					catch
					{
					}
				}, 
				null);
			}
			catch
			{
			}
		}
	}
}
