/*
 * Runs a computer team that keeps several plans at once, each bound to a MoveTarget in the team's
 * MoveTargets list, instead of moving ships directly. After the warm-up, roughly every 1 to 1.5
 * seconds it rebuilds a candidate list of defend and then attack plans, capped by the team's
 * station count. ReplacePlans then merges this list with the current plans: old plans near a new
 * target survive with their MoveTarget revived, plans that are no longer wanted have their
 * MoveTarget marked for removal, and fresh plans get a new MoveTarget. Plans are saved with the
 * controller and rebuilt in LoadSaveLate after the team is known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Ice
{
    public class AIPlanAdvanced
    {
        public Vector2 Target;
        public int Priority;
        public float Time;
        public AIPlanType Type;
        public float MoveElapsed;
        public Station Station;
        public MoveTarget MoveTarget;

        /// <summary>
        /// MoveTarget must be set when this is called. ReplacePlans gives every kept plan one, so
        /// saved plans always have a target ID.
        /// </summary>
        public AIPlanAdvancedSave MakeSave()
        {
            var save = new AIPlanAdvancedSave()
            {
                MoveElapsed = MoveElapsed,
                Priority = Priority,
                StationID = Station != null ? Station.ID : 0,
                Target = Target,
                Time = Time,
                Type = Type,
                MoveTargetID = MoveTarget.ID,
            };

            return save;
        }

        public void LoadSave(AIPlanAdvancedSave save, TeamControllerAIAdvanced controller, GameSaveProvider provider)
        {
            MoveElapsed = save.MoveElapsed;
            Priority = save.Priority;
            Target = save.Target;
            Time = save.Time;
            Type = save.Type;
            // A StationID of 0 means the plan has no station.
            if (save.StationID != 0)
            {
                this.Station = provider.Stations[save.StationID];
            }

            // The MoveTarget is found by ID among the controller team's targets, so Team must
            // already be set. If no ID matches, MoveTarget stays null.
            foreach (var t in controller.Team.MoveTargets)
            {
                if (t.ID == save.MoveTargetID)
                {
                    this.MoveTarget = t;
                    break;
                }
            }
        }
    }

    public class TeamControllerAIAdvanced : TeamController
    {
        private float attackElapsed = 0f;
        private Team mostHatedTeam = null;
        private float idleElapsed = 0;
        private FastList<AIPlanAdvanced> plans = new FastList<AIPlanAdvanced>(30);
        /// <summary>
        /// A scratch list filled by UpdateDefense and UpdateAttack each cycle and then merged into
        /// plans.
        /// </summary>
        private FastList<AIPlanAdvanced> nextPlans = new FastList<AIPlanAdvanced>(30);

        public override TeamControllerSave MakeTeamControllerSave()
        {
            var save = new TeamControllerAIAdvancedSave()
            {
                ID = this.ID,
                TeamID = this.Team.ID,
                Remove = this.Remove,
                AttackElapsed = this.attackElapsed,
                IdleElapsed = this.idleElapsed,
                MostHatedTeamID = this.mostHatedTeam != null ? this.mostHatedTeam.ID : 0,
                AIPlans = plans.Select((el) =>
                {
                    return el.MakeSave();
                }).ToList(),
            };

            return save;
        }

        public override void LoadSave(TeamControllerSave save)
        {
            var animationSave = (TeamControllerAIAdvancedSave)save;
            this.ID = animationSave.ID;
            this.Remove = animationSave.Remove;
            this.attackElapsed = animationSave.AttackElapsed;
            this.idleElapsed = animationSave.IdleElapsed;
        }

        public override void LoadSaveLate(TeamControllerSave save, GameSaveProvider provider)
        {
            var controllerSave = (TeamControllerAIAdvancedSave)save;
            this.Team = provider.Teams[controllerSave.TeamID];
            if (controllerSave.MostHatedTeamID != 0)
            {
                this.mostHatedTeam = provider.Teams[controllerSave.MostHatedTeamID];
            }

            foreach (var aiPlanSave in controllerSave.AIPlans)
            {
                var plan = new AIPlanAdvanced();
                plan.LoadSave(aiPlanSave, this, provider);
                this.plans.Add(plan);
            }
        }

        public override void Update(float dt)
        {
            // Warm-up before acting: 7 s Normal and Hard, 8 s Easy, none for Pro. Defense is also
            // gated, unlike TeamControllerAI.
            if (IceCore.Game.DifficultyMode == DifficultyMode.Normal)
            {
                this.idleElapsed += dt;
                if (this.idleElapsed < 7)
                {
                    return;
                }
            }
            else if (IceCore.Game.DifficultyMode == DifficultyMode.Easy)
            {
                this.idleElapsed += dt;
                if (this.idleElapsed < 8)
                {
                    return;
                }
            }
            else if (IceCore.Game.DifficultyMode == DifficultyMode.Hard)
            {
                this.idleElapsed += dt;
                if (this.idleElapsed < 7)
                {
                    return;
                }
            }

            this.attackElapsed += dt;
            // Defense is computed first so that defend plans take their share of the slots before
            // attack plans fill the rest.
            if (this.attackElapsed > 1)
            {
                this.attackElapsed = IceCore.Random.NextFloat(-0.5f, 0);
                nextPlans.Clear();
                UpdateDefense(dt);
                UpdateAttack(dt);
                ReplacePlans(nextPlans);
            }

            UpdateSkills();
        }

        private void UpdateDefense(float dt)
        {
            // Defense gets at most half of the remaining slots. With 5 stations GetMaxMoveTargets
            // gives 3, so (3 - 1) / 2 = 1 defend plan. With 4 or fewer stations the result is 0,
            // and the team never defends.
            int maxMoveTargets = (GetMaxMoveTargets() - 1) / 2;
            if (maxMoveTargets < 1)
            {
                return;
            }
            int maxEnemiesAround = 3;

            for (int i = 0; i < Team.StationList.Count && nextPlans.Count < maxMoveTargets; i++)
            {
                var station = Team.StationList[i];

                // Stations with more than 3 enemies around get a defend plan at the station
                // itself.
                if (station.EnemiesAround > maxEnemiesAround)
                {
                    var plan = new AIPlanAdvanced()
                    {
                        Priority = 1,
                        Target = station.Position,
                        Time = 6,
                        Type = AIPlanType.Defend,
                        Station = station
                    };

                    nextPlans.Add(plan);
                }
            }
        }

        private void UpdateAttack(float dt)
        {
            var closestStations = new FastList<Station>(30);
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

            var sortedStations = closestStations.OrderBy(RateStationForAttack).ToList();

            // Defend plans already in nextPlans count toward the cap. With 5 stations and 1 defend
            // plan, at most 2 attack plans are added.
            for (var i = 0; i < sortedStations.Count && nextPlans.Count < GetMaxMoveTargets(); i++)
            {
                var station = sortedStations[i];

                var plan = new AIPlanAdvanced()
                {
                    Priority = 1,
                    Target = station.Position,
                    Time = 6,
                    Type = AIPlanType.Attack,
                    Station = station,
                };

                nextPlans.Add(plan);
            }
        }

        private void UpdateSkills()
        {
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

        private void ReplacePlans(FastList<AIPlanAdvanced> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var newPlan =list[i];
                // A new plan within 200 units of an old plan is swapped for the old plan object,
                // so the old plan's Type, Time and MoveTarget carry over. For example, a new
                // attack plan next to an existing defend plan keeps the defend plan. Its
                // MoveTarget is revived so it stays in use.
                foreach (var plan in this.plans)
                {
                    var dist = (newPlan.Target - plan.Target).LengthSquared();
                    if (dist < 200 * 200)
                    {
                        list[i] = plan;
                        plan.MoveTarget.Time = 0;
                        plan.MoveTarget.Alive = true;
                        plan.MoveTarget.Remove = false;
                    }
                }
            }

            // remove obselete plans
            foreach (var oldPlan in plans)
            {
                // Old plans that were not carried over into the new list have their MoveTarget
                // flagged for removal.
                if (!list.Contains(oldPlan))
                {
                    oldPlan.MoveTarget.Remove = true;
                }
            }

            foreach (var newPlan in list)
            {
                // Only plans not matched to an old plan lack a MoveTarget. Each gets a new one
                // registered with the team.
                if (newPlan.MoveTarget == null)
                {
                    var moveTarget = new MoveTarget()
                    {
                        Position = newPlan.Target,
                        Team = this.Team,
                    };
                    newPlan.MoveTarget = moveTarget;
                    this.Team.MoveTargets.Add(moveTarget);
                }
            }

            // The plans are copied rather than the list reference being kept, because nextPlans is
            // cleared and refilled on the next cycle.
            this.plans.Clear();
            foreach (var newPlan in list)
            {
                this.plans.Add(newPlan);
            }
        }

        private float RateStationForAttack(Station station)
        {
            float healthRate = station.Health / Station.MaxHealth;
            // Unlike TeamControllerAI, teams owning more stations score lower and are attacked
            // first. With 20 stations in the game, an owner of 12 adds 8 while an owner of 2 adds
            // 18.
            float teamRate = station.Team.Neutral ? 0 : IceCore.Game.Stations.Count - station.Team.StationList.Count;
            float health = healthRate + teamRate;

            // Adds 5 unless a ship of this team is already the station's closest enemy, which
            // favours stations the fleet is near.
            if (station.ClosestEnemy == null || station.ClosestEnemy.Team != this.Team)
            {
                health += 5;
            }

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

            if (IceCore.Game.DifficultyMode == DifficultyMode.Pro && !station.Team.PlayerControlled)
            {
                health += 0.5f;
            }

            return health;
        }
        private int GetMaxMoveTargets()
        {
            // Half the station count, rounded up, with a minimum of 1. For example, 5 stations
            // give 3 and 0 stations give 1.
            var max = (int)Math.Ceiling(this.Team.StationList.Count * 0.5f);
            if (max < 1)
            {
                max = 1;
            }

            return max;
        }
    }
}
