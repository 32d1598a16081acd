/*
 * Guards a neutral team's first station. When a non-neutral enemy ship comes within 450 units of
 * it, the team's ships are sent toward that ship at most every 2 seconds. Once 5 seconds pass
 * without a sighting, the ships are sent back to the station a single time. Only the two timers
 * are saved, so backInBase and closestEnemy start at their initial values after a load.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Ice
{
    public class TeamControllerNeutral : TeamController
    {
        private float lastSpotted = 0;
        private float maxDistance;
        private float maxDistanceSquared;
        private float moveElapsed = 0;
        /// <summary>
        /// Keeps the return-to-base order from being re-issued on every call after a chase ends.
        /// </summary>
        private bool backInBase = true;

        private Ship closestEnemy;
        private Station station;

        public TeamControllerNeutral()
        {
            this.maxDistance = 450;
            this.maxDistanceSquared = maxDistance * maxDistance;
        }


        public override TeamControllerSave MakeTeamControllerSave()
        {
            var save = new TeamControllerNeutralSave()
            {
                ID = this.ID,
                TeamID = this.Team.ID,
                Remove = this.Remove,
                LastSpotted = this.lastSpotted,
                MoveElapsed = this.moveElapsed,
            };

            return save;
        }

        public override void LoadSave(TeamControllerSave save)
        {
            var animationSave = (TeamControllerNeutralSave)save;
            this.ID = animationSave.ID;
            this.Remove = animationSave.Remove;
            this.lastSpotted = animationSave.LastSpotted;
            this.moveElapsed = animationSave.MoveElapsed;
        }

        public override void LoadSaveLate(TeamControllerSave save, GameSaveProvider provider)
        {
            var controllerSave = (TeamControllerNeutralSave)save;
            this.Team = provider.Teams[controllerSave.TeamID];
        }

        public override void Update(float dt)
        {
            if (this.Team.StationList.Count == 0)
            {
                // Without a station there is nothing to guard, and UpdateClosest reads from the
                // station, so the update stops here.
                this.station = null;
                return;
            }
            else
            {
                this.station = this.Team.StationList[0];
            }

            lastSpotted += dt;
            moveElapsed += dt;

            UpdateClosest(dt);

            if (lastSpotted > 5)
            {
                if (!backInBase)
                {
                    backInBase = true;
                    closestEnemy = null;
                    ReturnToBase(dt);
                }
            }
            else
            {
                // The chase moves toward the remembered ship's current position, and is re-issued
                // no more than every 2 seconds.
                if (closestEnemy != null && moveElapsed > 2)
                {
                    backInBase = false;
                    moveElapsed = 0;
                    MoveTo(closestEnemy.Position);
                }
            }
        }

        private void UpdateClosest(float dt)
        {
            var enemy = station.ClosestEnemy;
            // Ships of neutral teams never trigger a chase.
            if (enemy != null && !enemy.Team.Neutral)
            {
                var direction = enemy.Position - station.Position;

                var dist = direction.LengthSquared();

                if (dist < maxDistanceSquared)
                {
                    lastSpotted = 0;
                    closestEnemy = enemy;
                }
            }
        }

        private void ReturnToBase(float dt)
        {
            MoveTo(station.Position);
        }

        public override void YouLost(float dt)
        {
            // A neutral controller is flagged for removal when its team loses.
            Remove = true;
            base.YouLost(dt);
        }
    }
}
