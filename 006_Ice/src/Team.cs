/*
 * Holds a team's upgrade levels, points and move targets. PreUpdate resets ShipCount and
 * StationList, which stations and other code refill during the frame. In Advanced control mode,
 * Update advances move targets, drops finished ones and splits ShipCount evenly among live ones.
 * It then refreshes speed and damage from the balance curves and grants at most one upgrade per
 * call once Points reach the next threshold. Loading mirrors Station: LoadSaveLate resolves the
 * controller and move targets from the provider.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ice
{
	public class Team
	{
		public int ID = IceCore.Game.NextID();
		public Color Color;
		public bool Neutral;
		public bool PlayerControlled;
		public FastList<Station> StationList;
		public int ShipCount;
		public int Attack;
		public int Health;
		public int Speed;
		public int TotalUpgrades;
		public int UpgradesAvailabe;
		public int Points;
		public TeamController Controller;
		public FastList<MoveTarget> MoveTargets;
		public Vector2 AverageShipPosition;
		public float SpeedEvaluated;
		public float DamageEvaluated;

		public Team()
		{
			Attack = 1;
			Health = 1;
			Speed = 1;
			UpgradesAvailabe = 0;

			StationList = new FastList<Station>(80);
			MoveTargets = new FastList<MoveTarget>(20);
		}

		public TeamSave MakeTeamSave()
		{
			TeamSave save = new TeamSave()
			{
				ID = ID,
				Attack = Attack,
				Color = Color,
				ControllerID = Controller.ID,
				Health = Health,
				Neutral = Neutral,
				PlayerControlled = PlayerControlled,
				Points = Points,
				Speed = Speed,
				TotalUpgrades = TotalUpgrades,
				UpgradesAvailabe = UpgradesAvailabe,
				MoveTargets = MoveTargets.Select(el => el.MakeSave()).ToList()
			};

			return save;
		}

		public void LoadSave(TeamSave save)
		{
			ID = save.ID;
			Attack = save.Attack;
			Color = save.Color;
			Health = save.Health;
			Neutral = save.Neutral;
			PlayerControlled = save.PlayerControlled;
			Points = save.Points;
			Speed = save.Speed;
			TotalUpgrades = save.TotalUpgrades;
			UpgradesAvailabe = save.UpgradesAvailabe;
		}

		public void LoadSaveLate(TeamSave save, GameSaveProvider provider)
		{
			Controller = provider.TeamControllers[save.ControllerID];
			foreach (MoveTargetSave saveMT in save.MoveTargets)
			{
				MoveTarget mt = new MoveTarget()
				{
					Team = this
				};
				mt.LoadSaveLate(saveMT, provider);
				MoveTargets.Add(mt);
			}
		}

		public void PreUpdate()
		{
			for (int i = 0; i < MoveTargets.Count; i++)
			{
				MoveTargets[i].PreUpdate();
			}
			ShipCount = 0;
			StationList.Clear();
		}

		public void Update(float dt)
		{
			if (IceCore.Game.ControlMode == ControlMode.Advanced)
			{
				int aliveMoveTargetCount = 0;
				// Iterates backwards so RemoveAt does not skip the next entry.
				for (int i = MoveTargets.Count - 1; i >= 0; i--)
				{
					MoveTarget moveTarget = MoveTargets[i];
					moveTarget.Update(dt);
					if (moveTarget.Remove)
					{
						MoveTargets.RemoveAt(i);
						moveTarget.OnRemove();
					}
					else if (moveTarget.Alive)
						aliveMoveTargetCount++;
				}

				if (aliveMoveTargetCount > 0)
				{
					// Rounding up means 10 ships over 3 live targets gives each a quota of 4.
					int countPerMoveTarget = (int)Math.Ceiling((float)ShipCount / (float)aliveMoveTargetCount);
					for (int i = 0; i < MoveTargets.Count; i++)
					{
						MoveTarget moveTarget = MoveTargets[i];
						if (!moveTarget.Remove && moveTarget.Alive)
						{
							moveTarget.CountLeft = countPerMoveTarget;
							moveTarget.CountMax = countPerMoveTarget;
						}
						else
						{
							moveTarget.CountLeft = 0;
							moveTarget.CountMax = 0;
						}
					}
				}
			}

			AverageShipPosition = Vector2.Zero;

			SpeedEvaluated = Balance.SpeedCurve.Evaluate(Speed);
			DamageEvaluated = Balance.AttackCurve.Evaluate(Attack);

			// No upgrade is granted once TotalUpgrades reaches 27.
			int UPGRADE_CAP = 27;

			if (TotalUpgrades < UPGRADE_CAP)
			{
				// The threshold is truncated to an integer; on Easy, computer teams need 20
				// percent more points.
				float nextUpgradePoint = (int)Balance.UpgradeLimits.Evaluate(TotalUpgrades);
				if (!PlayerControlled && IceCore.Game.DifficultyMode == DifficultyMode.Easy)
				{
					nextUpgradePoint *= 1.2f;
				}
				if (Points >= nextUpgradePoint)
				{
					UpgradesAvailabe++;
					TotalUpgrades++;
				}
			}

		}

		public float GetNextUpgradePercentage()
		{
			// Progress between the previous and next threshold: with thresholds 100 and 250 and
			// 175 points, it returns 0.5.
			float prevUpgradePoint = TotalUpgrades > 0 ? (int)Balance.UpgradeLimits.Evaluate(TotalUpgrades - 1) : 0;
			float currentUpgradePoint = (int)Balance.UpgradeLimits.Evaluate(TotalUpgrades);
			float currentPoints = Points - prevUpgradePoint;
			return currentPoints / (currentUpgradePoint - prevUpgradePoint);
		}
	}
}
