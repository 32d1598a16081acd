/*
 * Represents one ship that hands movement to ShipLogic, collisions to ShipCollider and drawing to
 * ShipRenderer. PreUpdate and PreUpdateLate add the ship to counts on its station, team and move
 * target. UpdateThreaded starts NextPosition from Position and lets logic and collider add
 * movement to it; Update then copies NextPosition into Position. Saves store the mother station
 * and team by ID, so loading is LoadSave followed by LoadSaveLate once the provider holds every
 * station and team.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Ice
{
	public class Ship : Entity
	{
		public int ID;
		public Team Team;
		public Station MotherStation;
		public Vector2? TargetPosition;
		public bool Remove;
		public float Size;
		public float Rotation;
		public float TargetRotation;
		public Entity EnemyTarget;
		public float Health;
		public Vector2 NextPosition;

		public Station ClosestStation;
		public MoveTarget MoveTarget;

		public ShipRenderer Renderer;
		public ShipCollider Collider;
		public ShipLogic Logic;

		public Ship()
			: base()
		{
			Renderer = new ShipRenderer(this);
			Collider = new ShipCollider(this);
			Logic = new ShipLogic(this);
			Size = 20f;
		}

		public ShipSave MakeShipSave()
		{
			// The nullable TargetPosition is split into HasTargetPosition and a vector, with
			// Vector2.Zero filling it when there is none.
			ShipSave save = new ShipSave()
			{
				ID = ID,
				Dead = Dead,
				Health = Health,
				MotherStationID = MotherStation.ID,
				Position = Position,
				Rotation = Rotation,
				TargetRotation = TargetRotation,
				Remove = Remove,
				HasTargetPosition = TargetPosition.HasValue,
				TargetPosition = TargetPosition ?? Vector2.Zero,
				TeamID = Team.ID,
			};

			return save;
		}

		public void LoadSave(ShipSave save)
		{
			ID = save.ID;
			Dead = save.Dead;
			Health = save.Health;
			// A save without a target clears TargetPosition, so a reused ship does not keep any
			// value it already had.
			if (save.HasTargetPosition)
				TargetPosition = save.TargetPosition;
			else
				TargetPosition = null;
			Position = save.Position;
			Remove = save.Remove;
			Rotation = save.Rotation;
			TargetRotation = save.TargetRotation;
		}

		public void LoadSaveLate(ShipSave save, GameSaveProvider provider)
		{
			MotherStation = provider.Stations[save.MotherStationID];
			Team = provider.Teams[save.TeamID];
		}

		public void Initialize()
		{
			Renderer.Initialize();
			Collider.Initialize();
			Logic.Initialize();
			// Team must be set before this call, because starting health comes from the team's
			// Health passed through Balance.HealthCurve.
			Health = Balance.HealthCurve.Evaluate((float)Team.Health);
		}

		public void InitializeGenerate()
		{
			// ShipSpawner takes ships from a pool, so each reuse gets a fresh ID and cleared flags
			// and targets here.
			ID = IceCore.Game.NextID();
			Remove = false;
			Dead = false;
			TargetPosition = null;
			EnemyTarget = null;
		}

		public void PreUpdate()
		{
			if (MotherStation.Team == Team)
			    MotherStation.ChildShipCount += 1;

		    Team.ShipCount += 1;

	        // Battlefield hard limit
			if (Position.LengthSquared() > IceCore.Game.MaxDistanceSquared)
			{
                Vector2 d = Position;
                d.Normalize();
                d *= IceCore.Game.MaxDistance;
                Position = d;
			}
		}

	    public void PreUpdateLate()
	    {
		    if (MoveTarget != null)
		    {
		        // A removed target is dropped without subscribing; otherwise the ship uses one
		        // CountLeft slot and records its squared distance for ShipLogic's target choice.
		        if (MoveTarget.Remove)
		        {
		            MoveTarget = null;
		            return;
		        }
                
		        MoveTarget.CountLeft--;
		        MoveTarget.Subscribers.Add(new MoveTargetSubscriber()
		        {
		            Distance = (MoveTarget.Position - Position).LengthSquared(),
		            Ship = this,
		        });
		    }
	    }

	    public void Update(float dt)
		{
			Position = NextPosition;

            // Update stuff
            Collider.Update(dt);
			Logic.Update(dt);
			Renderer.Update(dt);

            // Update team statistics
            Team.AverageShipPosition = (Team.AverageShipPosition + Position) / 2f;
		}

		public void UpdateThreaded(float dt)
		{
			NextPosition = Position;
			Logic.UpdateThreaded(dt);
			Collider.UpdateThreaded(dt);
		}

		public void Draw()
		{
			Renderer.Draw();
		}

		public override bool DoDamage(Ship ship, float damage)
		{
			if (!Dead)
			{
				// mul scales the damage dealt.
				float mul = 1f;
				if (ship.Team.Neutral)
				{
					// For example, a neutral attacker hitting a team with 3 stations gives 1 + 2 ×
					// 1.5 = 4, and a team with no stations is clamped to 1.
					mul = 1f + (Team.StationList.Count - 1)*1.5f;
					if (mul < 1f)
						mul = 1f;
				}
				else if (Team.Neutral && !ship.Team.PlayerControlled && ship.Team.StationList.Count == 1)
				{
					mul = 1.5f;
				}

				Health -= damage * mul;
				if (Health < 0)
				{
					Dead = true;
					// True is returned only on the hit that kills; a dead ship returns false, and
					// health of exactly 0 does not kill.
					return true;
				}
			}

			return false;
		}
	}
}
