/*
 * Builds a fixed list of fourteen achievements, each pairing a Google Play Games code with a Tick
 * delegate that reads counters from IceCore.SaveManager and reports changes through
 * IceCore.GameServicesManager.GoogleApiClient. Intitialize must run first: it fills the list and
 * then calls Initialize on each entry. Update is driven with frame time but only forwards to each
 * achievement's Update once per five seconds of accumulated time. Reported progress is kept in
 * each achievement's Data.Progress, so a later tick sends only the difference. Data.Unlocked is
 * set once the goal is reached.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Games;

namespace Ice
{
    public class AchievementManager
    {
        /// <summary>
        /// Calling this more than once appends a second copy of every achievement, because
        /// InitializeAchievements adds to the list without clearing it; Initialize runs on each
        /// entry only after the whole list is built.
        /// </summary>
        public void Intitialize()
        {
            InitializeAchievements();

            foreach (var achievement in achievements)
            {
                achievement.Initialize();
            }
        }

        /// <summary>
        /// Three kinds of Tick follow. Four ratio achievements track ships destroyed in thousandths
        /// of a goal. Six counter achievements mirror a SaveManager counter one to one. Four
        /// single-step ones call UnlockAchievement once a counter reaches 1. Only Code is sent to
        /// Play Games; ID and CodeAmazon are not read in this file.
        /// </summary>
        private void InitializeAchievements()
        {
            AddAchievement(new IceAchievement()
                {
                    ID = "Annihilate_500_Ships",
                    Code = "CgkItMST9usBEAIQDg",
                    CodeAmazon = "Annihilate_500_Ships",
                    Tick = el =>
                        {
                            // Progress for this group is measured in thousandths of maxstage, so
                            // 1000 stands for the goal. Example: 250 ships destroyed gives 250 /
                            // 500 * 1000 = 500; with a stored Progress of 400 the tick increments
                            // by 100, and the fallback call receives 500 / 10 = 50.
                            int maxstage = 500;
                            int oldProg = el.Data.Progress;

                            // The casts make the division happen in float before scaling, and the
                            // result is truncated to int; with integer division the ratio would
                            // stay 0 until the goal was reached.
                            int stage = (int)(((float)IceCore.SaveManager.ShipsDestroyed) / (float)maxstage*1000f);

                            // Only growth is reported, so a lower or equal counter sends nothing
                            // and leaves the stored progress as it is.
                            if (stage > oldProg)
                            {
                                // The increment is tried first, and SetAchievementProgress is
                                // reached only when it returns false. Because that method returns
                                // false, Data.Progress changes only after a successful increment.
                                // A failed tick therefore keeps oldProg, and the next tick sends
                                // the full difference again.
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage/10f))
                                {
                                    el.Data.Progress = stage;

                                    // Unlocked is set only when stage is above 1000; for example
                                    // 600 ships against a goal of 500 gives 1200.
                                    if (stage > 1000)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Annihilate_1000_Ships",
                    Code = "CgkItMST9usBEAIQAQ",
                    CodeAmazon = "Annihilate_1000_Ships",
                    Tick = el =>
                        {
                            // Same thousandths scheme with a goal of 1000 ships: 300 destroyed
                            // gives a stage of 300.
                            int maxstage = 1000;
                            int oldProg = el.Data.Progress;

                            int stage = (int)(((float) IceCore.SaveManager.ShipsDestroyed)/(float) maxstage*1000f);

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage/10f))
                                {
                                    el.Data.Progress = stage;

                                    if (stage > 1000)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Annihilate_10.000_Ships",
                    Code = "CgkItMST9usBEAIQAg",
                    CodeAmazon = "Annihilate_10_000_Ships",
                    Tick = el =>
                        {
                            // Goal of 10000 ships: 2500 destroyed gives 2500 / 10000 * 1000 = 250.
                            int maxstage = 10000;
                            int oldProg = el.Data.Progress;

                            int stage = (int)(((float)IceCore.SaveManager.ShipsDestroyed) / (float)maxstage * 1000f);

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage / 10f))
                                {
                                    el.Data.Progress = stage;

                                    if (stage > 1000)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Annihilate_50.000_Ships",
                    Code = "CgkItMST9usBEAIQAw",
                    CodeAmazon = "Annihilate_50_000_Ships",
                    Tick = el =>
                        {
                            // Goal of 50000 ships: each stage unit is 50 ships, so 5000 destroyed
                            // gives 100.
                            int maxstage = 50000;
                            int oldProg = el.Data.Progress;

                            int stage = (int)(((float)IceCore.SaveManager.ShipsDestroyed) / (float)maxstage * 1000f);

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage / 10f))
                                {
                                    el.Data.Progress = stage;

                                    if (stage > 1000)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "First_Victory",
                    Code = "CgkItMST9usBEAIQBQ",
                    CodeAmazon = "First_Victory",
                    Tick = el =>
                        {
                            // The && short-circuit calls UnlockAchievement only once there is at
                            // least one victory. Unlocked stays false when the call returns false,
                            // for example while the client is disconnected.
                            if (IceCore.SaveManager.Victories >= 1 && UnlockAchievement(el))
                            {
                                el.Data.Unlocked = true;
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "First_Big_Victory",
                    Code = "CgkItMST9usBEAIQBw",
                    CodeAmazon = "First_Big_Victory",
                    Tick = el =>
                        {
                            // Same single-step pattern, keyed on VictoriesBig instead of
                            // Victories.
                            if (IceCore.SaveManager.VictoriesBig >= 1 && UnlockAchievement(el))
                            {
                                el.Data.Unlocked = true;
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Win_3_Times",
                    Code = "CgkItMST9usBEAIQBg",
                    CodeAmazon = "Win_3_Times",
                    Tick = el =>
                        {
                            // Counter achievements store the raw count in Progress, not
                            // thousandths. Example: stored 1 and Victories 3 means the tick
                            // increments by 2 and stores 3, and since 3 >= maxstage it marks the
                            // achievement unlocked. The fallback call would receive the fraction 3
                            // / 3f = 1.
                            int maxstage = 3;
                            int oldProg = el.Data.Progress;

                            int stage = IceCore.SaveManager.Victories;

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage/(float)maxstage))
                                {
                                    el.Data.Progress = stage;

                                    if (stage >= maxstage)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Win_Big_3_Times",
                    Code = "CgkItMST9usBEAIQCA",
                    CodeAmazon = "Win_Big_3_Times",
                    Tick = el =>
                        {
                            int maxstage = 3;
                            int oldProg = el.Data.Progress;

                            // Reads VictoriesBig rather than Victories; otherwise it is the same
                            // as Win_3_Times.
                            int stage = IceCore.SaveManager.VictoriesBig;

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage / (float)maxstage))
                                {
                                    el.Data.Progress = stage;

                                    if (stage >= maxstage)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Win_10_Times",
                    Code = "CgkItMST9usBEAIQCQ",
                    CodeAmazon = "Win_10_Times",
                    Tick = el =>
                        {
                            int maxstage = 10;
                            int oldProg = el.Data.Progress;

                            // Win_3_Times, Win_10_Times and Win_50_Times all read Victories, so
                            // one victory can advance each of them in the same pass, each from its
                            // own stored Progress.
                            int stage = IceCore.SaveManager.Victories;

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage / (float)maxstage))
                                {
                                    el.Data.Progress = stage;

                                    if (stage >= maxstage)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Win_50_Times",
                    Code = "CgkItMST9usBEAIQDw",
                    CodeAmazon = "Win_50_Times",
                    Tick = el =>
                        {
                            int maxstage = 50;
                            int oldProg = el.Data.Progress;

                            int stage = IceCore.SaveManager.Victories;

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage / (float)maxstage))
                                {
                                    el.Data.Progress = stage;

                                    if (stage >= maxstage)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Capture_First_Base",
                    Code = "CgkItMST9usBEAIQCg",
                    CodeAmazon = "Capture_First_Base",
                    Tick = el =>
                        {
                            if (IceCore.SaveManager.BasesCaptured >= 1 && UnlockAchievement(el))
                            {
                                el.Data.Unlocked = true;
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Capture_50_Bases",
                    Code = "CgkItMST9usBEAIQCw",
                    CodeAmazon = "Capture_50_Bases",
                    Tick = el =>
                        {
                            int maxstage = 50;
                            int oldProg = el.Data.Progress;

                            // BasesCaptured also drives Capture_First_Base and Capture_500_Bases.
                            int stage = IceCore.SaveManager.BasesCaptured;

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage / (float)maxstage))
                                {
                                    el.Data.Progress = stage;

                                    if (stage >= maxstage)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Capture_500_Bases",
                    Code = "CgkItMST9usBEAIQDA",
                    CodeAmazon = "Capture_500_Bases",
                    Tick = el =>
                        {
                            int maxstage = 500;
                            int oldProg = el.Data.Progress;

                            int stage = IceCore.SaveManager.BasesCaptured;

                            if (stage > oldProg)
                            {
                                if (IncrementAchievement(el, stage - oldProg) || SetAchievementProgress(el, stage / (float)maxstage))
                                {
                                    el.Data.Progress = stage;

                                    if (stage >= maxstage)
                                    {
                                        el.Data.Unlocked = true;
                                    }
                                }
                            }
                        }
                });

            AddAchievement(new IceAchievement()
                {
                    ID = "Beat_Hard",
                    Code = "CgkItMST9usBEAIQEA",
                    CodeAmazon = "Beat_Hard",
                    Tick = el =>
                        {
                            // Single-step unlock keyed on VictoriesHard.
                            if (IceCore.SaveManager.VictoriesHard >= 1 && UnlockAchievement(el))
                            {
                                el.Data.Unlocked = true;
                            }
                        }
                });
        }

        /// <summary>
        /// Accumulates frame time between forwarding passes. It is reset to zero rather than
        /// reduced by 5, so any time past the threshold is dropped.
        /// </summary>
        private float updateElapsed = 0f;
        public void Update(float dt)
        {
            updateElapsed += dt;
            // Example: at dt = 0.016 a pass runs about every 313 frames, and a single dt of 7
            // triggers one pass, not two.
            if (updateElapsed < 5f) return;
            updateElapsed = 0f;

            foreach (var achievement in achievements)
            {
                achievement.Update();
            }
        }

        /// <summary>
        /// Ignores its arguments and returns false, so in every Tick the || expression comes down
        /// to the result of IncrementAchievement.
        /// </summary>
        private bool SetAchievementProgress(IceAchievement ach, float progress)
        {
            return false;
        }

        /// <summary>
        /// Returns true only when the client reports connected and Increment returns without
        /// throwing. True means the request was issued, not that Play Games confirmed it. Any
        /// exception, including one from a null client, is swallowed and turned into false, which
        /// makes the caller keep its old progress.
        /// </summary>
        private bool IncrementAchievement(IceAchievement ach, int val)
        {
            try
            {
                if (IceCore.GameServicesManager.GoogleApiClient.IsConnected)
                {
                    GamesClass.Achievements.Increment(IceCore.GameServicesManager.GoogleApiClient, ach.Code, val);
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Uses the same connection check and exception handling as IncrementAchievement, for
        /// single-step achievements that are unlocked outright instead of incremented.
        /// </summary>
        private bool UnlockAchievement(IceAchievement ach)
        {
            try
            {
                if (IceCore.GameServicesManager.GoogleApiClient.IsConnected)
                {
                    GamesClass.Achievements.Unlock(IceCore.GameServicesManager.GoogleApiClient, ach.Code);
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Filled only through AddAchievement and iterated by Intitialize and Update, in the order
        /// the AddAchievement calls were made.
        /// </summary>
        List<IceAchievement> achievements = new List<IceAchievement>();

        private void AddAchievement(IceAchievement ach)
        {
            achievements.Add(ach);
        }
    }
}
