/*
 * Turns the player's touch gestures and game controller buttons into move orders for the player's
 * team. In Simple control mode the team's ships are moved at once with MoveTo. In Advanced mode a
 * MoveTarget is placed instead, replacing any target nearby, and a hold or the X button clears
 * targets around a point. Input is handled by UpdatePlayerInput, and Update does nothing. When the
 * game ends, YouWon and YouLost wait 5 seconds, then update the saved win or loss counts, switch
 * screens and send an Insights event.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xamarin;

namespace Ice
{
    public class TeamControllerHuman : TeamController
    {
        /// <summary>
        /// Seconds accumulated since YouWon or YouLost started being called.
        /// </summary>
        private float countdown = 0;

        public TeamControllerHuman()
        {
        }

        public override TeamControllerSave MakeTeamControllerSave()
        {
            var save = new TeamControllerHumanSave()
            {
                ID = this.ID,
                TeamID = this.Team.ID,
                Remove = this.Remove
            };

            return save;
        }

        public override void LoadSave(TeamControllerSave save)
        {
            var animationSave = (TeamControllerHumanSave)save;
            this.ID = animationSave.ID;
            this.Remove = animationSave.Remove;
        }

        public override void LoadSaveLate(TeamControllerSave save, GameSaveProvider provider)
        {
            var controllerSave = (TeamControllerHumanSave)save;
            this.Team = provider.Teams[controllerSave.TeamID];
        }


        public override void Update(float dt)
        {
            
        }

        public void UpdatePlayerInput(float dt)
        {
            // When IgnoreTap is set, only touch gestures are skipped; controller input is still
            // read.
            if (!IceCore.Game.IgnoreTap)
            {
                UpdateUnitMoves(dt);
            }
            
            if (IceCore.ControllerInput.HasConnectedController)
            {
                UpdateControllerInput(dt);
            }
        }


        private void UpdateControllerInput(float dt)
        {
            foreach (var cc in IceCore.ControllerInput.ConnectedControllers)
            {

                // A press counts only on the frame the button changes from released to pressed, so
                // holding a button issues one order. The order targets the world point under the
                // screen center.
                if (cc.Current.Buttons.A == ButtonState.Pressed && cc.Last.Buttons.A == ButtonState.Released ||
                    cc.Current.Buttons.LeftStick == ButtonState.Pressed && cc.Last.Buttons.LeftStick == ButtonState.Released ||
                    cc.Current.Buttons.RightStick == ButtonState.Pressed && cc.Last.Buttons.RightStick == ButtonState.Released)
                {
                    var pos = IceCore.Game.Camera.ScreenToWorldSpace(IceCore.Resolution.Size / 2);

                    MovePlayerUnitsTo(pos);

                    if (!IceCore.SaveManager.MuteSound)
                    {
                        IceCore.Assets.ClickSound.Play();
                    }
                }

                if (cc.Current.Buttons.X == ButtonState.Pressed && cc.Last.Buttons.X == ButtonState.Released)
                {
                    if (IceCore.Game.ControlMode == ControlMode.Advanced)
                    {
                        var pos = IceCore.Game.Camera.ScreenToWorldSpace(IceCore.Resolution.Size / 2);

                        ClearMoveTargetsAround(pos);
                    }
                }
            }
        }

        private void UpdateUnitMoves(float dt)
        {
            foreach (var gesture in IceCore.Input.Gestures)
            {
                switch (gesture.GestureType)
                {
                    case Microsoft.Xna.Framework.Input.Touch.GestureType.Tap:
                        // Gesture positions are in screen space and are converted through the
                        // camera before use.
                        var pos = IceCore.Game.Camera.ScreenToWorldSpace(gesture.Position);
                        MovePlayerUnitsTo(pos);

                        if (!IceCore.SaveManager.MuteSound)
                        {
                            IceCore.Assets.ClickSound.Play();
                        }

                        break;
                    case Microsoft.Xna.Framework.Input.Touch.GestureType.Hold:
                        if (IceCore.Game.ControlMode == ControlMode.Advanced)
                        {
                            var pos2 = IceCore.Game.Camera.ScreenToWorldSpace(gesture.Position);

                            ClearMoveTargetsAround(pos2);
                        }
                        break;
                }
            }
        }

        private void ClearMoveTargetsAround(Vector2 pos)
        {
            // A touch wave is added even when no target lies within range.
            IceCore.Game.TouchWaves.Add(new TouchWave()
            {
                Position = pos,
                Team = this.Team,
            });

            for (int i = 0; i < this.Team.MoveTargets.Count; i++)
            {
                // Targets within 400 units are marked not alive rather than removed from the list
                // here.
                if ((this.Team.MoveTargets[i].Position - pos).LengthSquared() < 400 * 400)
                {
                    this.Team.MoveTargets[i].Alive = false;
                }
            }
        }

        private Station CheckIfCloseToStation(Vector2 pos)
        {
            // The snap radius is 80 screen units converted to world units, so at zoom 2 it is 40
            // world units. The first station in range is returned, which is not necessarily the
            // closest.
            var radius = 80 / IceCore.Game.Camera.Zoom;
            var radiusSquared = radius * radius;

            for (int i = 0; i < IceCore.Game.Stations.Count; i++)
            {
                if ((IceCore.Game.Stations[i].Position - pos).LengthSquared() < radiusSquared)
                {
                    return IceCore.Game.Stations[i];
                }
            }

            return null;
        }

        private void MovePlayerUnitsTo(Vector2 pos)
        {
            var st = CheckIfCloseToStation(pos);
            if (st != null)
            {
                // A tap near a station snaps the order to the station's center.
                pos = st.Position;
            }

            if (IceCore.Game.ControlMode == ControlMode.Simple)
            {
                IceCore.Game.TouchWaves.Add(new TouchWave()
                {
                    Position = pos,
                    Team = this.Team,
                });
                MoveTo(pos);
            }
            else
            {
                IceCore.Game.TouchWaves.Add(new TouchWave()
                {
                    Position = pos,
                    Team = this.Team,
                });
                for (int i = 0; i < this.Team.MoveTargets.Count; i++)
                {
                    // A new order replaces every existing target within 1000 units. For example, a
                    // target 600 units away is marked not alive.
                    if ((this.Team.MoveTargets[i].Position - pos).LengthSquared() < 1000 * 1000)
                    {
                        this.Team.MoveTargets[i].Alive = false;
                    }
                }

                // TargetStation is null when the tap was not close to a station.
                this.Team.MoveTargets.Add(new MoveTarget()
                {
                    Position = pos, 
                    Team = this.Team,
                    TargetStation = st,
                });
            }
        }

        public override void YouLost(float dt)
        {
            countdown += dt;

            // The game-over screen waits until 5 seconds of accumulated time have passed.
            if (countdown > 5)
            {
                IceCore.SaveManager.Loses += 1;
                IceCore.ScreenManager.ChangeScreen(new ScreenOver());

                var name = "GameLost";
                // The loss and win events carry the same six properties, as strings.
                var props = new Dictionary<string, string>();
                props.Add("Difficulty", IceCore.Game.DifficultyMode.ToString());
                props.Add("WorldSize", IceCore.Game.WorldSize.ToString());
                props.Add("ControlMode", IceCore.Game.ControlMode.ToString());
                props.Add("LoadFromRecent", IceCore.Game.LoadFromRecent.ToString());
                props.Add("FirstPlay", IceCore.Game.FirstPlay.ToString());
                props.Add("GameTime", IceCore.Game.TotalTime.ToString());
                Insights.Track(name, props);
            }
        }

        public override void YouWon(float dt)
        {
            countdown += dt;

            if (countdown > 5)
            {
                IceCore.SaveManager.Victories += 1;

                // Harder-than-Normal modes count toward VictoriesHard as well as the total.
                if (IceCore.Game.DifficultyMode > DifficultyMode.Normal)
                {
                    IceCore.SaveManager.VictoriesHard += 1;
                }

                if (IceCore.Game.WorldSize != WorldSize.Small)
                {
                    IceCore.SaveManager.VictoriesBig += 1;
                }


                if (IceCore.Game.ControlMode == ControlMode.Advanced)
                {
                    IceCore.SaveManager.VictoriesAdvanced += 1;
                }

                IceCore.ScreenManager.ChangeScreen(new ScreenVictory());

                var name = "GameWon";
                var props = new Dictionary<string, string>();
                props.Add("Difficulty", IceCore.Game.DifficultyMode.ToString());
                props.Add("WorldSize", IceCore.Game.WorldSize.ToString());
                props.Add("ControlMode", IceCore.Game.ControlMode.ToString());
                props.Add("LoadFromRecent", IceCore.Game.LoadFromRecent.ToString());
                props.Add("FirstPlay", IceCore.Game.FirstPlay.ToString());
                props.Add("GameTime", IceCore.Game.TotalTime.ToString());
                Insights.Track(name, props);
            }
        }
    }
}
