/*
 * Drives a computer-controlled team with a single active plan, either defend or attack. Update
 * checks for threats on every call. After a difficulty-dependent warm-up, it rates the enemy and
 * neutral stations reachable by tunnel every 2 to 3 seconds and submits an attack plan on the
 * lowest-rated one. It also spends upgrade points and steps the active plan, which re-issues
 * MoveTo every 1.5 seconds until the plan expires. Loading happens in two steps: LoadSave restores
 * the timers, and LoadSaveLate then resolves team references by ID from the provider. Plans are
 * not saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Ice
{
    public class TeamControllerAI : TeamController
    {
        /// <summary>
        /// Counts up toward the next attack decision. It is reset to a value from NextFloat(-1, 0)
        /// so that attack decisions are spaced irregularly rather than exactly every 2 seconds.
        /// </summary>
        private float attackElapsed = 0f;
        /// <summary>
        /// Set by YourBaseWasCaptured. On difficulties above Normal, stations of this team skip the
        /// +1 penalty in RateStationForAttack, so the AI goes after whoever last captured its base.
        /// </summary>
        private Team mostHatedTeam = null;
        private float idleElapsed = 0;
        /// <summary>
        /// Holds at most one plan. SubmitPlan adds a plan only after every existing plan has been
        /// removed for having a lower priority.
        /// </summary>
        private FastList<AIPlan> plans = new FastList<AIPlan>();

        public TeamControllerAI()
        {
        }

        /// <summary>
        /// The hated team is stored as ID 0 when none is set; LoadSaveLate treats 0 as "no team".
        /// </summary>
        public override TeamControllerSave MakeTeamControllerSave()
        {
            var save = new TeamControllerAISave()
            {
                ID = this.ID,
                TeamID = this.Team.ID,
                Remove = this.Remove,
                AttackElapsed = this.attackElapsed,
                IdleElapsed = this.idleElapsed,
                MostHatedTeamID = this.mostHatedTeam != null ? this.mostHatedTeam.ID : 0,
            };

            return save;
        }

        public override void LoadSave(TeamControllerSave save)
        {
            // Only plain values are read here. Team and mostHatedTeam are resolved in
            // LoadSaveLate, once all teams can be looked up by ID.
            var animationSave = (TeamControllerAISave)save;
            this.ID = animationSave.ID;
            this.Remove = animationSave.Remove;
            this.attackElapsed = animationSave.AttackElapsed;
            this.idleElapsed = animationSave.IdleElapsed;
        }

        public override void LoadSaveLate(TeamControllerSave save, GameSaveProvider provider)
        {
            var controllerSave = (TeamControllerAISave)save;
            this.Team = provider.Teams[controllerSave.TeamID];
            if (controllerSave.MostHatedTeamID != 0)
            {
                this.mostHatedTeam = provider.Teams[controllerSave.MostHatedTeamID];
            }
        }

        public override void Update(float dt)
        {
            // Defense runs before the idle gates, so threats can produce a defend plan even during
            // the warm-up or on a first play.
            UpdateDefense(dt);
            if (IceCore.Game.FirstPlay)
            {
                // On a first play the AI stays passive until the player owns at least two
                // stations.
                if (IceCore.Game.PlayerTeam.StationList.Count <= 1)
                {
                    return;
                }
            }
            else if (IceCore.Game.DifficultyMode == Ice.DifficultyMode.Normal)
            {
                this.idleElapsed += dt;
                if (this.idleElapsed < 5)
                {
                    return;
                }
            }
            else if (IceCore.Game.DifficultyMode == Ice.DifficultyMode.Easy)
            {
                this.idleElapsed += dt;
                if (this.idleElapsed < 8)
                {
                    return;
                }
            }
            else if (IceCore.Game.DifficultyMode == Ice.DifficultyMode.Hard)
            {
                this.idleElapsed += dt;
                if (this.idleElapsed < 5)
                {
                    return;
                }
            }

            // Pro matches none of the branches above, so it starts attacking without any warm-up.
            this.attackElapsed += dt;
            if (this.attackElapsed > 2)
            {
                this.attackElapsed = IceCore.Random.NextFloat(-1, 0);
                UpdateAttack(dt);
            }

            UpdateSkills();
            UpdatePlans(dt);
        }

        private void UpdateAttack(float dt)
        {
            var closestStations = new FastList<Station>(30);
            // Collects each distinct station that this team does not own and that lies at the
            // inbound end of a tunnel leaving one of this team's stations.
            foreach (var station in this.Team.StationList)
            {
                foreach (var tunnel in station.Tunnels)
                {
                    if (tunnel.StationOut == station && tunnel.StationIn.Team != Team && !closestStations.Contains(tunnel.StationIn))
                    {
                        closestStations.Add(tunnel.StationIn);
                    }
                }
            }

            // The lowest rating is the preferred target. The plan is dropped by SubmitPlan if
            // another plan is already active.
            var sortedStations = closestStations.OrderBy(RateStationForAttack);

            var closest = sortedStations.FirstOrDefault();

            if (closest != null)
            {
                var plan = new AIPlan()
                {
                    Priority = 1,
                    Target = closest.Position,
                    Time = 6,
                    Type = AIPlanType.Attack,
                    Station = closest,
                };
                SubmitPlan(plan);
            }
        }

        private float RateStationForAttack(Station station)
        {
            // Lower scores make better targets. For example, a full-health neutral station half a
            // world diameter from the fleet scores 1 + 0 + 1 = 2. The same station owned by a team
            // with 3 stations scores 1 + 8 + 1 = 10.
            float healthRate = station.Health / Station.MaxHealth;
            // Any owned station gets at least +5, so neutral stations are strongly preferred.
            // Among enemies, teams with fewer stations are favoured.
            float teamRate = station.Team.Neutral ? 0 : (5 + station.Team.StationList.Count);
            // Distance is measured from the team's average ship position and scaled so that a full
            // world diameter adds 2.
            float distanceRate = (this.Team.AverageShipPosition - station.Position).Length() / (IceCore.Game.WorldRadius * 2) * 2;
            float health = healthRate + teamRate + distanceRate;

            // On Easy and Normal, a struggling player (3 or fewer stations) is made a worse target
            // so the AI eases off.
            if (IceCore.Game.DifficultyMode <= DifficultyMode.Normal)
            {
                if (station.Team.PlayerControlled && IceCore.Game.PlayerTeam.StationList.Count <= 3)
                {
                    health += IceCore.Game.DifficultyMode == DifficultyMode.Normal ? 2 : 4;
                }
                else if (station.Team.Neutral && station.ClosestEnemy != null && station.ClosestEnemy.Team.PlayerControlled && station.ClosestEnemy.Team.StationList.Count <= 3)
                {
                    health += IceCore.Game.DifficultyMode == DifficultyMode.Normal ? 1 : 2;
                }
            }
            else if (this.mostHatedTeam != station.Team)
            {
                health += 1;
            }


            // On Pro, stations not held by the player are made slightly worse targets, tipping
            // close ties toward the player.
            if (IceCore.Game.DifficultyMode == DifficultyMode.Pro && !station.Team.PlayerControlled)
            {
                health += 0.5f;
            }

            return health;
        }



        private void UpdateSkills()
        {
            // Easy caps each stat at 7; every other difficulty caps it at 10.
            int maxSkills;
            if (IceCore.Game.DifficultyMode == DifficultyMode.Easy)
            {
                maxSkills = 7;
            }
            else
            {
                maxSkills = 10;
            }

            if (Team.UpgradesAvailabe > 0)
            {
                // One stat is picked at random per call. If it is already capped, no point is
                // spent and another pick happens on the next call. Once all three stats are
                // capped, points stay unspent.
                int skill = IceCore.Random.Next(3);

                switch (skill)
                {
                    case 0:
                        if (Team.Attack < maxSkills)
                        {
                            Team.Attack += 1;
                            Team.UpgradesAvailabe -= 1;
                        }
                        break;
                    case 1:
                        if (Team.Health < maxSkills)
                        {
                            Team.Health += 1;
                            Team.UpgradesAvailabe -= 1;
                        }
                        break;
                    case 2:
                        if (Team.Speed < maxSkills)
                        {
                            Team.Speed += 1;
                            Team.UpgradesAvailabe -= 1;
                        }
                        break;
                }
            }
        }

        private void UpdatePlans(float dt)
        {
            // The loop runs backward so that RemoveAt(i) does not skip the next plan.
            for (int i = plans.Count - 1; i >= 0; i--)
            {
                var plan = plans[i];
                switch (plan.Type)
                {
                    case AIPlanType.Defend:
                        plan.MoveElapsed -= dt;
                        if (plan.MoveElapsed < 0)
                        {
                            plan.MoveElapsed = 1.5f;
                            MoveTo(plan.Target);
                        }
                        break;
                    case AIPlanType.Attack:
                        plan.MoveElapsed -= dt;
                        if (plan.MoveElapsed < 0)
                        {
                            plan.MoveElapsed = 1.5f;
                            // Each attack move aims at a random point up to 80 units from the
                            // station, so ships gather around the station rather than stacking on
                            // its center.
                            MoveTo(plan.Target + IceCore.Random.NextVector2() * IceCore.Random.NextFloat(80));
                        }

                        // Once the station belongs to this team, the plan's time is forced
                        // negative so the plan is dropped in this same pass.
                        if (plan.Station.Team == Team)
                        {
                            plan.Time = -1;
                        }
                        break;
                }

                plan.Time -= dt;
                if (plan.Time < 0)
                {
                    plans.RemoveAt(i);
                }
            }
        }

        private void UpdateDefense(float dt)
        {
            // Holds the squared distance from the chosen station to the team's average ship
            // position; -1 means no station has been chosen yet.
            float defendingDistance = -1;

            Station defendedStation = null;
            Ship closestEnemy = null;

            int maxEnemies = 4;

            for (int i = 0; i < Team.StationList.Count; i++)
            {
                var station = Team.StationList[i];

                // Only stations with more than 4 enemies around count as threatened.
                if (station.EnemiesAround > maxEnemies)
                {
                    var enemyDistance = (station.Position - Team.AverageShipPosition).LengthSquared();
                    if (defendingDistance < 0 || enemyDistance < defendingDistance)
                    {
                        var defending = true;

                        if (defendedStation != null)
                        {
                            // A closer station still loses to the current pick if its closest
                            // enemy's team owns more stations, so threats from smaller teams are
                            // preferred.
                            if (defendedStation.ClosestEnemy.Team.StationList.Count < station.ClosestEnemy.Team.StationList.Count)
                            {
                                defending = false;
                            }
                        }

                        if (defending)
                        {
                            defendingDistance = enemyDistance;
                            defendedStation = station;
                            closestEnemy = station.ClosestEnemy;
                        }
                    }
                }
            }

            if (closestEnemy != null)
            {
                var defending = true;
                var attacking = false;

                // Only Easy and Normal defend, and only when the threat is within 1500 units
                // (compared squared) and the attacker is not much larger than us. Harder modes
                // ignore threats here.
                if (IceCore.Game.DifficultyMode <= DifficultyMode.Normal)
                {
                    if (defendingDistance < 1500 * 1500 && closestEnemy.Team.StationList.Count <= this.Team.StationList.Count + 1)
                    {
                        defending = true;
                    }
                    else
                    {
                        defending = false;
                    }
                }
                else
                {
                    defending = false;
                }
                



                if (defending)
                {
                    // The defend plan heads for the enemy ship itself rather than the station, and
                    // expires after 3 seconds.
                    var plan = new AIPlan()
                    {
                        Priority = 1,
                        Target = closestEnemy.Position,
                        Time = 3,
                        Type = AIPlanType.Defend,
                    };
                    SubmitPlan(plan);
                    return;
                }

                if (attacking)
                {
                    var station = GetClosestStationToAttack(closestEnemy.Team);
                    if (station != null)
                    {
                        var plan = new AIPlan()
                        {
                            Priority = 1,
                            Target = station.Position,
                            Time = 6,
                            Type = AIPlanType.Attack,
                            Station = station,
                        };
                        SubmitPlan(plan);
                    }

                }
            }
        }

        /// <summary>
        /// Works like the target search in UpdateAttack, but limited to stations of one team and
        /// rated on health and distance alone. It returns the lowest-rated station, or null when
        /// none borders this team.
        /// </summary>
        private Station GetClosestStationToAttack(Team team)
        {
            var closestStations = new List<Station>(30);
            foreach (var station in this.Team.StationList)
            {
                foreach (var tunnel in station.Tunnels)
                {
                    if (tunnel.StationOut == station && tunnel.StationIn.Team != Team && tunnel.StationIn.Team == team && !closestStations.Contains(tunnel.StationIn))
                    {
                        closestStations.Add(tunnel.StationIn);
                    }
                }
            }

            var sortedStations = closestStations.OrderBy((station) => {
                float healthRate = station.Health / Station.MaxHealth;
                var distanceRate = (this.Team.AverageShipPosition - station.Position).Length() / (IceCore.Game.WorldRadius * 2) * 2;
                float sum = healthRate + distanceRate;
                return sum;
            }).ToList();

            if (sortedStations.Count > 0)
            {
                return sortedStations[0];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Submits a short priority-2 defend plan when the station's closest enemy is within 200
        /// units. Under SubmitPlan this outranks and removes the priority-1 plans.
        /// </summary>
        private void UpdateClosestA(Station station, float dt)
        {
            float closestDistance = 200;
            float closestDistanceSquared = closestDistance * closestDistance;

            var enemy = station.ClosestEnemy;
            if (enemy != null)
            {
                var direction = enemy.Position - station.Position;

                var d = direction.LengthSquared();

                if (d < closestDistanceSquared)
                {
                    var plan = new AIPlan()
                    {
                        Priority = 2,
                        Target = enemy.Position,
                        Time = 1,
                        Type = AIPlanType.Defend,
                    };
                    SubmitPlan(plan);
                }
            }
        }

        private void SubmitPlan(AIPlan plan)
        {
            var favourable = true;
            // Existing plans with lower priority are removed even when the new plan ends up
            // rejected. For example, with existing plans at priorities 1 and 3, submitting a
            // priority-2 plan removes the 1 and keeps the 3.
            for (int i = plans.Count - 1; i >= 0; i--)
            {
                var existinPlan = plans[i];


                if (existinPlan.Priority < plan.Priority)
                {
                    plans.RemoveAt(i);
                }
                else 
                {
                    favourable = false;
                }
            }

            if (favourable)
            {
                plans.Add(plan);
            }
        }

        /// <summary>
        /// Records the capturer as the hated team; RateStationForAttack uses it on higher
        /// difficulties.
        /// </summary>
        public override void YourBaseWasCaptured(Station station, Team enemy)
        {
            this.mostHatedTeam = enemy;
        }
    }
}
