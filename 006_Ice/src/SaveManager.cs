/*
 * Holds player settings, statistics and achievement data as public fields that XmlSerializer
 * writes to isolated storage. Load first tries a legacy AES-encrypted file, which it deletes after
 * reading, then the plain v2 file, and falls back to a fresh instance. The most recent game is
 * kept in a separate file, and RecentGameVersion, stored with the settings, decides whether that
 * file may be loaded.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.IO.Compression;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using Microsoft.Xna.Framework;
using System.Xml;
using Xamarin;
using System.Diagnostics;
namespace Ice
{
	public class SaveManager
	{
		/// <summary>
		/// Serializes the public instance fields; IceVersion is private and static, so it is not
		/// written.
		/// </summary>
		private static XmlSerializer serializer = new XmlSerializer(typeof(SaveManager));

		private static readonly string saveFilename = "ice.savedata";
		private static readonly string saveFilenameV2 = "ice-v2.savedata";
		private static readonly string recentGameFilename = "recent_game.savedata";
	
		public bool HelpShown = false;
		public bool MuteSound = false;
		public bool ShowFps = false;
		
		public Guid UserGUID;
		public int Version;
		
		public bool IsPremium;
		public bool IsRated;
		public int TimesPlayed;
		public int Victories;
		public int VictoriesHard;
		public int VictoriesBig;
		public int VictoriesAdvanced;
		public int Loses;
		public float TotalGameTime;
		public int ShipsDestroyed;
		public int BasesCaptured;
		
		public SerializableDictionary<string, IceAchievementData> AchievementsData;
		
		public int RecentGameVersion;

		public bool SkipGameServicesLogin;
		public bool DisableController;
		
		private static int IceVersion = 5;
		
		/// <summary>
		/// A fresh save gets a new random GUID and Version 2. XmlSerializer also uses this
		/// constructor before it fills the fields from a file.
		/// </summary>
		public SaveManager()
		{
			UserGUID = Guid.NewGuid();
			Version = 2;
			AchievementsData = new SerializableDictionary<string, IceAchievementData>();
		}
		public static SaveManager Load()
		{
			try
			{
				var res = LoadCrypto();
				if (res != null)
				{
					return res;
				}
			}
			catch {}
			// Any failure on the legacy path is ignored and reading moves on to the v2 file. After
			// a successful legacy read that file is gone, so its values return to disk only when
			// Save is called.
			try
			{
				using (var isoStore = GetIsolatedStorage())
				{
					if (isoStore.FileExists(SaveManager.saveFilenameV2))
					{
						using (var stream = isoStore.OpenFile(SaveManager.saveFilenameV2, FileMode.Open))
						{
							var save = (SaveManager)serializer.Deserialize(stream);
							return save;
						}
					}
				}
			}
			catch (Exception e)
			{
				Insights.Report(e);
				Debugger.Break();
			}
			// Returned when neither file exists or the v2 read failed, so callers get defaults
			// instead of null in these cases.
			return new SaveManager();
		}
		public static SaveManager LoadCrypto()
		{
			using (var aes = new AesManaged())
			{
				aes.Key = GetKey();
				using (var isoStore = GetIsolatedStorage())
				{
					if (isoStore.FileExists(SaveManager.saveFilename))
					{
						SaveManager save = null;
						using (var stream = isoStore.OpenFile(SaveManager.saveFilename, FileMode.Open))
						{
							// The file starts with the 16-byte IV, followed by the encrypted XML.
							byte[] IV = new byte[16];
							stream.Read(IV, 0, 16);
							aes.IV = IV;
							
							using (var counterStream = new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Read))
							{
								save = (SaveManager)serializer.Deserialize(counterStream);
							}
						}
						// The file is deleted only after a successful decrypt; if deserializing
						// throws, the exception leaves the method first and the file stays for the
						// next attempt.
						isoStore.DeleteFile(SaveManager.saveFilename);
						return save;
					}
				}
			}
			return null;
		}
		public void Save()
		{
			try
			{
				using (var isoStore = GetIsolatedStorage())
				{
					using (var stream = isoStore.CreateFile(saveFilenameV2))
					{
						serializer.Serialize(stream, this);
					}
				}
			}
			catch (Exception e)
			{
				Insights.Report(e);
				Debugger.Break();
			}
		}
		/// <summary>
		/// Marked obsolete as an error, so any call fails to compile. It writes the same
		/// IV-then-ciphertext layout that LoadCrypto reads.
		/// </summary>
		[Obsolete("Use normal save!!!", true)]
		private void SaveCrypto()
		{
			try
			{
				using (var aes = new AesManaged())
				{
					aes.Key = GetKey();
					using (var isoStore = GetIsolatedStorage())
					{
						using (var stream = isoStore.CreateFile(SaveManager.saveFilename))
						{
							byte[] IV = new byte[16];
							using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(IV);
							stream.Write(IV, 0, IV.Length);
							
							aes.IV = IV;
							using (var counterStream = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
							{
								serializer.Serialize(counterStream, this);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				Insights.Report(e);
				Debugger.Break();
			}
		}
	
		public void SaveRecentGame(GameSave save)
		{
			try
			{
				var settings = new XmlWriterSettings();
				settings.Indent = false;
				
				using (var isoStore = GetIsolatedStorage())
				{
					using (var stream = isoStore.CreateFile(recentGameFilename))
					{
						using (var writer = XmlWriter.Create(stream, settings))
						{
							GameSave.Serializer.Serialize(writer, save);
							// Set only after Serialize returns, and it reaches disk only when Save
							// is next called.
							RecentGameVersion = IceVersion;
						}
					}
				}
			}
			catch (Exception e)
			{
				Insights.Report(e);
				Debugger.Break();
			}
		}
		public GameSave LoadRecentGame()
		{
			// A file written under another IceVersion, or after RemoveRecentGame, is ignored and
			// null is returned.
			if (RecentGameVersion == IceVersion)
			{
				try
				{
					using (var isoStore = GetIsolatedStorage())
					{
						if (isoStore.FileExists(SaveManager.recentGameFilename))
						{
							using (var stream = isoStore.OpenFile(SaveManager.recentGameFilename, FileMode.Open))
							{
								var save = (GameSave)GameSave.Serializer.Deserialize(stream);
								return save;
							}
						}
					}
				}
				catch (Exception e)
				{
					Insights.Report(e);
					Debugger.Break();
				}
			}
			return null;
		}
		public void RemoveRecentGame()
		{
			// Reset first, so LoadRecentGame returns null even if deleting the file fails.
			RecentGameVersion = 0;
			try
			{
				using (var isoStore = GetIsolatedStorage())
				{
					if (isoStore.FileExists(SaveManager.recentGameFilename))
					{
						isoStore.DeleteFile(SaveManager.recentGameFilename);
					}
				}
			}
			catch (Exception e)
			{
				Insights.Report(e);
				Debugger.Break();
			}
		}
		public bool HasRecentGame()
		{
			// Checks only that the file exists, not RecentGameVersion, so LoadRecentGame may still
			// return null.
			using (var isoStore = GetIsolatedStorage())
			{
				if (isoStore.FileExists(SaveManager.recentGameFilename))
				{
					return true;
				}
			}
			return false;
		}
		
		private static IsolatedStorageFile GetIsolatedStorage()
		{
			return IsolatedStorageFile.GetUserStoreForApplication();
		}
		
		private static byte[] GetKey()
		{
			// SHA-256 of a fixed string yields a 32-byte key, so AES runs with a 256-bit key.
			using (var sha = new SHA256Managed())
			{
				byte[] hashed = sha.ComputeHash(UTF8Encoding.UTF8.GetBytes("SAVE_KEY_PLACEHOLDER"));
				return hashed;
			}
		}
	}
}
