/*
 * Ties each achievement to a saved IceAchievementData entry in
 * IceCore.SaveManager.AchievementsData, keyed by ID; Initialize must run before Update, which
 * passes the achievement to Tick while it is locked.
 */
using System;
namespace Ice
{
	public class IceAchievementData
	{
		public bool Unlocked;
		public int Progress;

		public IceAchievementData ()
		{
		}
	}

	public class IceAchievement
	{
		public IceAchievementData Data;
		public string ID;
		public string Code;
		public string CodeAmazon;
		public Action<IceAchievement> Tick;

		public void Initialize ()
		{
			if (!IceCore.SaveManager.AchievementsData.ContainsKey (ID)) {
				IceCore.SaveManager.AchievementsData.Add (ID, new IceAchievementData ());
			}
			// Data shares the stored object, so changes Tick makes through Data reach the save
			// entry.
			Data = IceCore.SaveManager.AchievementsData [ID];
		}

		public void Update ()
		{
			// Tick must be set before the first update; an unlocked achievement is done.
			if (!Data.Unlocked)
				Tick (this);
		}
	}
}
