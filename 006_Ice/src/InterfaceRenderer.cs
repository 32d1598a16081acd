/*
 * The in-game overlay screen for the player's team. Initialize builds one of three button layouts
 * (tiny, tablet or normal) from IceCore.Resolution, wires the upgrade, pause and game-speed
 * handlers, and starts every element it registered. Each Update fades the info banner, moves the
 * speed label and refreshes which upgrade buttons are active, then updates the elements. Draw runs
 * a single spriteBatch Begin/End pass that layers the controller crosshair, team station counts,
 * the stats for the current layout, the info banner and the buttons, then the upgrade progress
 * bar. ShowInfoText, Update and Draw share infoText, infoTime and infoTransparency, and Initialize
 * must run before Update or Draw because it creates the batch, the effect and the buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace Ice
{
    public class InterfaceRenderer : Screen
    {
        /// <summary>
        /// Maps a crosshair dot's relative distance from the screen centre (0 at the centre, 1 at
        /// the outermost dot) to its alpha. Constant pre- and post-loop hold the end values for
        /// inputs outside 0..1.
        /// </summary>
        private static Curve controllerCrosshairTransparencyCurve = new Curve { PreLoop = CurveLoopType.Constant, PostLoop = CurveLoopType.Constant };

        /// <summary>
        /// Every element passed to AddElement, kept in the order it was added. Initialize, Update
        /// and Draw all walk this list in that order, so it also sets which element draws on top.
        /// </summary>
        private List<ScreenElement> buttons;
        private ButtonUpgradeSkill buttonAttack;
        private ButtonUpgradeSkill buttonHealth;
        private ButtonUpgradeSkill buttonSpeed;
        private Button buttonPause;
        private ButtonImage buttonGameSpeed;
        private Button gameSpeedLabel;
        private SpriteBatch spriteBatch;
        private BasicEffect effect;
        /// <summary>
        /// Banner opacity from 0 to 1. Update raises it while infoTime is positive and lowers it
        /// afterwards, and Draw skips the banner at 0.
        /// </summary>
        private float infoTransparency;
        /// <summary>
        /// Seconds the banner has left at full strength. ShowInfoText sets it and Update counts it
        /// down.
        /// </summary>
        private float infoTime;
        private Color infoColor;
        private string infoText;

        static InterfaceRenderer()
            {
            // The keys give 0.6 at the centre, 0.4 at 30% of the way out and 0 from 70% outward,
            // so only the inner dots of each crosshair arm show.
            controllerCrosshairTransparencyCurve.Keys.Add(new CurveKey(1,0));
            controllerCrosshairTransparencyCurve.Keys.Add(new CurveKey(0.7f, 0));
            controllerCrosshairTransparencyCurve.Keys.Add(new CurveKey(0.3f, 0.4f));
            controllerCrosshairTransparencyCurve.Keys.Add(new CurveKey(0, 0.6f));
            }


        /// <summary>
        /// Shows or restarts the banner for 4 seconds. infoTransparency is not reset, so a banner
        /// that is already visible keeps its opacity and only its text and colour change.
        /// </summary>
        public void ShowInfoText(string text, Color color)
            {
            infoTime = 4;
            infoText = text;
            infoColor = color;
            }

        

        /// <summary>
        /// Tiny layout: the three upgrade buttons sit in a row at 20%, 50% and 80% of the width and
        /// 20% of the height. They line up with the stat labels that DrawStatsTiny places at the
        /// same x fractions.
        /// </summary>
        private void InitializeTiny()
            {
            buttonAttack = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.2f, 0.2f),
                Size = 60,
                ControllerLabel = "b"
                };
            buttonHealth = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.5f, 0.2f),
                Size = 60 ,
                ControllerLabel = "a"
                };
            buttonSpeed = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.8f, 0.2f),
                Size = 60,
                ControllerLabel = "c"
                };
            // Only the tiny and tablet layouts create the pause button and the speed label.
            // Initialize and Update check both for null because InitializeNormal leaves them
            // unset.
            buttonPause = new Button
                {
                Text = "<<",
                Position = IceCore.Resolution.Size.Part(0.05f, 0.08f),
                Font = "fonts/quadfont",
                Size = 90,
                Color = Color.WhiteSmoke,
                };
            buttonGameSpeed = new ButtonImage()
                {
                Position = IceCore.Resolution.Size.Part(0.9f, 0.9f),
                Size = 70,
                Color = Color.Orange,
                SizeMeasurment = SizeMeasurment.Vertical,
                BoundingScale = 1.4f,
                Offset = 10
                };
            gameSpeedLabel = new Button
                {
                Text = "Y",
                Position = IceCore.Resolution.Size.Part(0.92f, 0.94f),
                Font = "fonts/quadfont",
                Size = 60,
                Color = Color.WhiteSmoke,
                };
            }

        /// <summary>
        /// Tablet layout: the same arrangement as the tiny one with smaller sizes and the row
        /// raised to 15% of the height, matching the x fractions used by DrawStatsTablet.
        /// </summary>
        private void InitializeTablet()
            {
            buttonAttack = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.2f, 0.15f),
                Size = 40,
                ControllerLabel = "b"
                };
            buttonHealth = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.5f, 0.15f),
                Size = 40,
                ControllerLabel = "a"
                };
            buttonSpeed = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.8f, 0.15f),
                Size = 40,
                ControllerLabel = "c"
                };
            buttonPause = new Button
                {
                Text = "<<",
                Position = IceCore.Resolution.Size.Part(0.05f, 0.07f),
                Font = "fonts/quadfont",
                Size = 70,
                Color = Color.WhiteSmoke,
                };
            buttonGameSpeed = new ButtonImage()
                {
                Position = IceCore.Resolution.Size.Part(0.9f, 0.9f),
                Size = 45,
                Color = Color.Orange,
                SizeMeasurment = SizeMeasurment.Vertical,
                BoundingScale = 1.4f,
                Offset = 8
                };
            gameSpeedLabel = new Button
                {
                Text = "Y",
                Position = IceCore.Resolution.Size.Part(0.92f, 0.94f),
                Font = "fonts/quadfont",
                Size = 50,
                Color = Color.WhiteSmoke,
                };
            }


        /// <summary>
        /// Normal layout: the upgrade buttons form a column at 75% of the width and 50%, 60% and
        /// 70% of the height, the rows where DrawStats writes its labels. This layout creates no
        /// pause button or speed label.
        /// </summary>
        private void InitializeNormal()
            {
            buttonAttack = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.75f, 0.5f),
                Size = 40,
                ControllerLabel = "b"
                };
            buttonHealth = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.75f, 0.6f),
                Size = 40,
                ControllerLabel = "a"
                };
            buttonSpeed = new ButtonUpgradeSkill
                {
                Color = Color.Orange,
                ColorHighlighted = Color.Violet,
                Position = IceCore.Resolution.Size.Part(0.75f, 0.7f),
                Size = 40,
                ControllerLabel = "c"
                };

            buttonGameSpeed = new ButtonImage()
                {
                Position = IceCore.Resolution.Size.Part(0.9f, 0.9f),
                Size = 45,
                Color = Color.Orange,
                SizeMeasurment = SizeMeasurment.Vertical,
                BoundingScale = 1.4f,
                Offset = 8
                };
            }

        /// <summary>
        /// Creates the batch and effect, then picks a layout, wires the handlers and registers the
        /// elements. The layout must be built before the handlers are attached and before
        /// UpdateGameSpeedButtonTexture runs, since both dereference the button fields.
        /// </summary>
        public override void Initialize()
            {
            spriteBatch = new SpriteBatch(IceCore.GraphicsDevice);
            // The off-center orthographic projection maps x from 0 to Width and y from Height down
            // to 0. DrawUpgradeProgress can therefore give vertices in pixel coordinates with y
            // growing downward, like sprite coordinates.
            effect = new BasicEffect(IceCore.GraphicsDevice)
                {
                VertexColorEnabled = false,
                Projection = Matrix.CreateOrthographicOffCenter(0, IceCore.Resolution.Width, IceCore.Resolution.Height, 0, 0, 1)
                };

            buttons = new List<ScreenElement>();

            // TinyMode is checked before TabletMode, so if both flags are set the tiny layout is
            // used. Draw and DrawTeamScores use the same priority.
            if (IceCore.Resolution.TinyMode)
                {
                InitializeTiny();
                }
            else if (IceCore.Resolution.TabletMode)
                {
                InitializeTablet();
                }
            else
                {
                InitializeNormal();
                }

            UpdateGameSpeedButtonTexture();

            // Each upgrade handler returns early when no points are left. Otherwise it raises one
            // stat, spends one point and refreshes button activity at once instead of waiting for
            // the next Update.
            buttonAttack.Clicked += () =>
                {
                if (IceCore.Game.PlayerTeam.UpgradesAvailabe <= 0)
                    return;
                IceCore.Game.PlayerTeam.Attack++;
                IceCore.Game.PlayerTeam.UpgradesAvailabe--;
                UpdateUpgradeButtons();
                };
            buttonHealth.Clicked += () =>
                {
                if (IceCore.Game.PlayerTeam.UpgradesAvailabe <= 0)
                    return;
                IceCore.Game.PlayerTeam.Health++;
                IceCore.Game.PlayerTeam.UpgradesAvailabe--;
                UpdateUpgradeButtons();
                };
            buttonSpeed.Clicked += () =>
                {
                if (IceCore.Game.PlayerTeam.UpgradesAvailabe <= 0)
                    return;
                IceCore.Game.PlayerTeam.Speed++;
                IceCore.Game.PlayerTeam.UpgradesAvailabe--;
                UpdateUpgradeButtons();
                };
            if (buttonPause != null)
                {
                // Opens the pause screen and sets IgnoreTap on the game.
                buttonPause.Clicked += () =>
                    {
                    IceCore.ScreenManager.ChangeScreen(new ScreenPause());
                    IceCore.Game.IgnoreTap = true;
                    };
                }
            // IgnoreTap is already set on press, before the click that toggles the speed.
            buttonGameSpeed.Pressed += () =>
                {
                IceCore.Game.IgnoreTap = true;
                };
            buttonGameSpeed.Clicked += () =>
                {
                IceCore.Game.ToggleGameSpeed();
                IceCore.Game.IgnoreTap = true;
                };

            // The speed button is registered only for premium saves. Its label additionally needs
            // a connected controller that is not disabled in the save. The speed label's position
            // is still recomputed in Update even when it was never registered.
            AddElement(buttonAttack);
            AddElement(buttonHealth);
            AddElement(buttonSpeed);
            if (IceCore.SaveManager.IsPremium)
                {
                AddElement(buttonGameSpeed);
                if (gameSpeedLabel != null && IceCore.ControllerInput.HasConnectedController && !IceCore.SaveManager.DisableController)
                    {
                    AddElement(gameSpeedLabel);
                    }
                }
            if (buttonPause != null)
                {
                AddElement(buttonPause);
                }

            // Every registered element gets Initialize, LoadContent and Start in that order.
            // Elements created but not registered (the speed button and label on non-premium
            // saves) get none of these calls.
            foreach (var button in buttons)
                {
                button.Initialize();
                button.LoadContent();
                button.Start();
                }
            }

        /// <summary>
        /// ParentScreen is set before the element joins the list, so the element already has its
        /// screen when Initialize walks the list.
        /// </summary>
        private void AddElement(ScreenElement el)
            {
            el.ParentScreen = this;
            buttons.Add(el);
            }

        /// <summary>
        /// Fade example: with dt = 0.1 the opacity rises by 1/0.3 × 0.1 ≈ 0.33 per frame, reaching
        /// 1 after 0.3 s, and once infoTime runs out it falls by 1/0.7 × 0.1 ≈ 0.14 per frame,
        /// reaching 0 after 0.7 s.
        /// </summary>
        public override void Update(float dt)
            {
            if (infoTime > 0)
                {
                infoTime -= dt;
                infoTransparency = infoTransparency + 1f / 0.3f * dt;
                if (infoTransparency > 1)
                    {
                    infoTransparency = 1;
                    }
                }
            else
                {
                // 7f / 10f is the fade-out time of 0.7 s. Clamping at 0 keeps Draw's
                // infoTransparency > 0 test meaningful.
                infoTransparency = infoTransparency - 1f / (7f / 10f) * dt;
                if (infoTransparency < 0)
                    {
                    infoTransparency = 0;
                    }
                }

            if (gameSpeedLabel != null)
                {
                // Puts the label over the lower-right part of the speed button by adding
                // Part(0.6f, 0.6f) of the button's scaled size, multiplied by the resolution
                // scale, to the button position. The label therefore follows the button every
                // frame.
                gameSpeedLabel.Position = buttonGameSpeed.Position + buttonGameSpeed.GetScaledSize().Part(0.6f, 0.6f) * IceCore.Resolution.Scale;
                }

            // Activity is refreshed every frame so the buttons reflect point or stat changes made
            // elsewhere, not only the clicks wired in Initialize.
            UpdateUpgradeButtons();

            foreach (var el in buttons)
                {
                el.Update(dt);
                }
            }

        /// <summary>
        /// A button is active only when the team has at least one point to spend and that stat is
        /// below 10. Example: with 2 points, Attack 10 and Health 4, the attack button is off while
        /// the health and speed buttons are on (if Speed is below 10). With 0 points all three are
        /// off whatever the stats are.
        /// </summary>
        private void UpdateUpgradeButtons()
            {
            if (IceCore.Game.PlayerTeam.UpgradesAvailabe > 0)
                {
                Team team = IceCore.Game.PlayerTeam;
                if (team.Attack < 10)
                    {
                    buttonAttack.Active = true;
                    }
                else
                    {
                    buttonAttack.Active = false;
                    }
                if (team.Health < 10)
                    {
                    buttonHealth.Active = true;
                    }
                else
                    {
                    buttonHealth.Active = false;
                    }
                if (team.Speed < 10)
                    {
                    buttonSpeed.Active = true;
                    }
                else
                    {
                    buttonSpeed.Active = false;
                    }
                }
            else
                {
                buttonAttack.Active = false;
                buttonHealth.Active = false;
                buttonSpeed.Active = false;
                }
            }

        /// <summary>
        /// Picks the image for the current GameSpeed and reloads it. A GameSpeed value other than
        /// Normal or Fast leaves the texture null. The method is public so the icon can be
        /// refreshed when the speed changes.
        /// </summary>
        public void UpdateGameSpeedButtonTexture()
            {
            string texture = null;

            switch (IceCore.Game.GameSpeed)
                {
                case GameSpeed.Normal:
                    texture = "textures/gamespeed_normal";
                    break;
                case GameSpeed.Fast:
                    texture = "textures/gamespeed_fast";
                    break;
                }
            buttonGameSpeed.Texture = texture;
            buttonGameSpeed.LoadContent();
            }

        /// <summary>
        /// Everything here falls between one Begin and End of spriteBatch. Steps that come later in
        /// the method draw on top of earlier ones, so the crosshair is lowest and the progress bar
        /// is last.
        /// </summary>
        public override void Draw()
            {
            spriteBatch.Begin();

            if (IceCore.ControllerInput.HasConnectedController && !IceCore.SaveManager.DisableController)
                {
                DrawControllerCrosshair();
                }

            DrawTeamScores();

            if (IceCore.Resolution.TinyMode)
                {
                DrawStatsTiny();
                }
            else if (IceCore.Resolution.TabletMode)
                {
                DrawStatsTablet();
                }
            else
                {
                DrawStats();
                }

            // Only the tiny layout has its own banner style. Both the tablet and normal layouts
            // use DrawInfoTextTablet.
            if (infoTransparency > 0)
                {
                if (IceCore.Resolution.TinyMode)
                    {
                    DrawInfoTextTiny();
                    }
                else
                    {
                    DrawInfoTextTablet();
                    }
                }

            foreach (var el in buttons)
                {
                el.Draw();
                }

            DrawUpgradeProgress();

            spriteBatch.End();
            }

        /// <summary>
        /// Draws a dotted cross through the screen centre in the team colour. The horizontal arm
        /// uses the texture rotated by a quarter turn, and each dot's alpha comes from the curve.
        /// scale makes each dot 20 units tall before Resolution.Scale.
        /// </summary>
        private void DrawControllerCrosshair()
            {
            Texture2D texture = IceCore.Assets.Tunel;
            Texture2D downArrow = IceCore.Assets.TouchTarget;
            float distance = 20 * IceCore.Resolution.Scale;
            var distanceBetweenDots = 40 * IceCore.Resolution.Scale;

            float scale = distance / texture.Height;
            // Example: a width of 800 at Scale 1 gives a spacing of 40 and 400 / 40 + 1 = 11, so i
            // runs from -11 to 11 and draws 23 dots. The +1 lets the row reach past the screen
            // edges.
            int dotCountX = (int) ((IceCore.Resolution.Width / 2) / distanceBetweenDots) + 1;
            int dotCountY = (int) ((IceCore.Resolution.Height / 2) / distanceBetweenDots) + 1;

            var color = IceCore.Game.PlayerTeam.Color;
            for (int i = -dotCountX; i <= dotCountX; i++)
                {
                var x = IceCore.Resolution.Size.X / 2 + distanceBetweenDots * i;
                var y = IceCore.Resolution.Size.Y/2;
                // The index is divided by the dot count so the curve input runs from 0 at the
                // centre to 1 at the ends. For i = 3 of 11 the input is about 0.27, which falls
                // between the 0.6 and 0.4 keys.
                var alpha = controllerCrosshairTransparencyCurve.Evaluate(Math.Abs(i/(float) dotCountX));
                spriteBatch.Draw(texture, new Vector2(x, y), null, color * alpha, MathHelper.PiOver2, texture.Center(), scale, SpriteEffects.None, 0);
                }
            for (int i = -dotCountY; i <= dotCountY; i++)
                {
                var x = IceCore.Resolution.Size.X / 2;
                var y = IceCore.Resolution.Size.Y / 2 + distanceBetweenDots * i;
                var alpha = controllerCrosshairTransparencyCurve.Evaluate(Math.Abs(i/(float) dotCountY));
                spriteBatch.Draw(texture, new Vector2(x, y), null, color * alpha, 0, texture.Center(), scale, SpriteEffects.None, 0);
                }
            }


        /// <summary>
        /// Draws the upgrade progress bar across the top edge: a rectangle from x 0 to Width ×
        /// GetNextUpgradePercentage() and from y 0 to 10 × Scale, in the team colour. Example: 0.25
        /// on an 800-wide screen gives a bar 200 pixels wide.
        /// </summary>
        private void DrawUpgradeProgress()
            {
            var color = IceCore.Game.PlayerTeam.Color;
            // The team colour's alpha byte becomes the effect's Alpha (for example 128 gives about
            // 0.5). A copy of the colour is then set to opaque before being used as DiffuseColor.
            // Vertex colours are disabled, so the White vertex colour plays no part.
            effect.Alpha = color.A/(float) 255;
            color.A = 255;
            effect.DiffuseColor = color.ToVector3();

            Vector2 from = new Vector2(0, 0);
            Vector2 to = new Vector2(IceCore.Resolution.Width * IceCore.Game.PlayerTeam.GetNextUpgradePercentage(), 10*IceCore.Resolution.Scale);

            VertexPositionColor[] vertices = new VertexPositionColor[4];

            // The order bottom-left, top-left, bottom-right, top-right forms the two triangles of
            // the rectangle as a triangle strip, which is why the draw call asks for 2 primitives.
            vertices[0] = new VertexPositionColor(new Vector3(from.X, to.Y, 0), Color.White);
            vertices[1] = new VertexPositionColor(new Vector3(from.X, from.Y, 0), Color.White);
            vertices[2] = new VertexPositionColor(new Vector3(to.X, to.Y, 0), Color.White);
            vertices[3] = new VertexPositionColor(new Vector3(to.X, from.Y, 0), Color.White);

            foreach (EffectPass pass in effect.CurrentTechnique.Passes)
                {
                pass.Apply();
                IceCore.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleStrip, vertices, 0, 2);
                }
            }


        

        private void DrawInfoTextTablet()
            {
            var font = IceCore.Assets.Quadfont;
            Vector2 measure = font.MeasureString(infoText);
            Vector2 pos = IceCore.Resolution.Size.Part(0.5f, 0.2f);
            var scale = 40/measure.Y;
            spriteBatch.DrawString(font, infoText, pos, infoColor * infoTransparency, 0, measure.Part(0.5f, 0.5f), scale*IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, infoText, pos + new Vector2(0, 2.5f)*IceCore.Resolution.Scale, infoColor * 0.4f * infoTransparency, 0, measure.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);

            }

        /// <summary>
        /// Same banner as the tablet style, but 50 units tall, at 25% of the height.
        /// </summary>
        private void DrawInfoTextTiny()
            {
            var font = IceCore.Assets.Quadfont;
            Vector2 measure = font.MeasureString(infoText);
            Vector2 pos = IceCore.Resolution.Size.Part(0.5f, 0.25f);
            var scale = 50/measure.Y;
            spriteBatch.DrawString(font, infoText, pos, infoColor * infoTransparency, 0, measure.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, infoText, pos + new Vector2(0, 2.5f) * IceCore.Resolution.Scale, infoColor * 0.4f * infoTransparency, 0, measure.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            }

        private void DrawDebug()
            {
            var text = "CAMERA: " + (IceCore.Game.Camera.Position/IceCore.Resolution.Scale).ToString() +
                       "\nSCREEN W: " + IceCore.Resolution.Width + " H: " + IceCore.Resolution.Height +
                       " SCALE: " + IceCore.Resolution.Scale + "\n";

            var font = IceCore.Assets.Quadfont;
            Vector2 measure = font.MeasureString(text);
            var scale = 60/measure.Y;
            spriteBatch.DrawString(font, text, new Vector2(50, 50)*IceCore.Resolution.Scale, Color.White, 0, Vector2.Zero, scale*IceCore.Resolution.Scale, SpriteEffects.None, 0);
            }

        /// <summary>
        /// Draws the three stat lines at the upgrade buttons' x fractions. While points remain it
        /// also draws a count, "1 UPGRADE!" or, for example, "3 UPGRADES!". The count's origin is
        /// its right-middle point, so it is right-aligned at 95% of the width.
        /// </summary>
        private void DrawStatsTablet()
            {
            DrawStatsLineTablet(IceCore.Game.PlayerTeam.Attack.ToString(), "ATTACK:", IceCore.Resolution.Width * 0.2f);
            DrawStatsLineTablet(IceCore.Game.PlayerTeam.Health.ToString(), "HEALTH:", IceCore.Resolution.Width * 0.5f);
            DrawStatsLineTablet(IceCore.Game.PlayerTeam.Speed.ToString(), "SPEED:", IceCore.Resolution.Width * 0.8f);

            if (IceCore.Game.PlayerTeam.UpgradesAvailabe > 0)
                {
                var val = IceCore.Game.PlayerTeam.UpgradesAvailabe;
                var text = val + " UPGRADE" + (val == 1? "!" : "S!");

                var font = IceCore.Assets.Quadfont;
                Vector2 pos = IceCore.Resolution.Size.Part(0.95f, 0.25f);
                Vector2 measure = font.MeasureString(text);
                var scale = 35 / measure.Y;
                Color color = Color.Orange;
                spriteBatch.DrawString(font, text, pos, color, 0, measure.Part(1, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
                spriteBatch.DrawString(font, text, pos + new Vector2(0, 2.5f) * IceCore.Resolution.Scale, color * 0.4f, 0, measure.Part(1, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
                }
            }

        /// <summary>
        /// The tiny counterpart of DrawStatsTablet, with larger text, a 3-unit shadow offset and
        /// the point count placed at 35% of the height.
        /// </summary>
        private void DrawStatsTiny()
            {
            DrawStatsLineTiny(IceCore.Game.PlayerTeam.Attack.ToString(), "ATTACK:", IceCore.Resolution.Width * 0.2f);
            DrawStatsLineTiny(IceCore.Game.PlayerTeam.Health.ToString(), "HEALTH:", IceCore.Resolution.Width * 0.5f);
            DrawStatsLineTiny(IceCore.Game.PlayerTeam.Speed.ToString(), "SPEED:", IceCore.Resolution.Width * 0.8f);

            if (IceCore.Game.PlayerTeam.UpgradesAvailabe > 0)
                {
                var val = IceCore.Game.PlayerTeam.UpgradesAvailabe;
                var text = val + " UPGRADE" + (val == 1 ? "!" : "S!");

                var font = IceCore.Assets.Quadfont;
                Vector2 pos = IceCore.Resolution.Size.Part(0.95f, 0.35f);
                Vector2 measure = font.MeasureString(text);
                var scale = 50 / measure.Y;
                Color color = Color.Orange;
                spriteBatch.DrawString(font, text, pos, color, 0, measure.Part(1, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
                spriteBatch.DrawString(font, text, pos + new Vector2(0, 3f) * IceCore.Resolution.Scale, color * 0.4f, 0, measure.Part(1, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
                }
            }

        /// <summary>
        /// Draws stat rows at 50%, 60% and 70% of the height, beside the normal layout's upgrade
        /// buttons. The point count is left-aligned at 76% of the width, just above the first row.
        /// </summary>
        private void DrawStats()
            {
            DrawStatsLine(IceCore.Game.PlayerTeam.Attack.ToString(), ":ATTACK", IceCore.Resolution.Height*0.5f);
            DrawStatsLine(IceCore.Game.PlayerTeam.Health.ToString(), ":HEALTH", IceCore.Resolution.Height * 0.6f);
            DrawStatsLine(IceCore.Game.PlayerTeam.Speed.ToString(), ":SPEED", IceCore.Resolution.Height * 0.7f);

            if (IceCore.Game.PlayerTeam.UpgradesAvailabe > 0)
                {
                var val = IceCore.Game.PlayerTeam.UpgradesAvailabe;
                var text = val + " UPGRADE" + (val == 1 ? "!" : "S!");

                var font = IceCore.Assets.Quadfont;
                Vector2 pos = IceCore.Resolution.Size.Part(0.76f, 0.4f);
                Vector2 measure = font.MeasureString(text);
                var scale = 50 / measure.Y;
                Color color = Color.Orange;
                spriteBatch.DrawString(font, text, pos, color, 0, measure.Part(0, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
                spriteBatch.DrawString(font, text, pos + new Vector2(0, 3f) * IceCore.Resolution.Scale, color * 0.4f, 0, measure.Part(0, 0.5f), scale*IceCore.Resolution.Scale, SpriteEffects.None, 0);
                }
            }

        /// <summary>
        /// The label is centred on x. The value's centre is pushed right by 0.7 of the label's
        /// scaled width, which is 0.2 of that width past the label's right edge. Example: a 200×50
        /// label gives scale 0.8 and a width of 160 at Scale 1, so the value centre sits at x + 112
        /// and the label ends at x + 80.
        /// </summary>
        private void DrawStatsLineTablet(string value, string text, float x)
            {
            var font = IceCore.Assets.Quadfont;

            Vector2 pos = new Vector2(x, IceCore.Resolution.Height * 0.07f);
            Vector2 measure = font.MeasureString(text);
            // The value reuses the label's scale, so both strings come out at the same height even
            // though the value is measured separately.
            var scale = 40 / measure.Y;
            Vector2 pos2 = new Vector2(x + measure.X * scale * 0.7f * IceCore.Resolution.Scale, IceCore.Resolution.Height * 0.07f);
            Vector2 measure2 = font.MeasureString(value);

            Color textColor = Color.WhiteSmoke;
            Color valColor = Color.Orange;

            spriteBatch.DrawString(font, text, pos, textColor, 0, measure.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, text, pos + new Vector2(0, 2.5f) * IceCore.Resolution.Scale, textColor * 0.4f, 0, measure.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, value, pos2, valColor, 0, measure2.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, value, pos2 + new Vector2(0, 2.5f) * IceCore.Resolution.Scale, valColor * 0.4f, 0, measure2.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            }

        /// <summary>
        /// The tiny version of the stat line: 60 units tall, at 10% of the height, with the same
        /// 0.7 label-width offset for the value.
        /// </summary>
        private void DrawStatsLineTiny(string value, string text, float x)
            {
            var font = IceCore.Assets.Quadfont;

            Vector2 pos = new Vector2(x, IceCore.Resolution.Height * 0.1f);
            Vector2 measure = font.MeasureString(text);
            float scale = 60 / measure.Y;
            Vector2 pos2 = new Vector2(x + measure.X * scale * 0.7f * IceCore.Resolution.Scale, IceCore.Resolution.Height * 0.1f);
            Vector2 measure2 = font.MeasureString(value);

            Color textColor = Color.WhiteSmoke;
            Color valColor = Color.Orange;

            spriteBatch.DrawString(font, text, pos, textColor, 0, measure.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, text, pos + new Vector2(0, 3f) * IceCore.Resolution.Scale, textColor * 0.4f, 0, measure.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, value, pos2, valColor, 0, measure2.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, value, pos2 + new Vector2(0, 3f) * IceCore.Resolution.Scale, valColor * 0.4f, 0, measure2.Part(0.5f, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            }

        /// <summary>
        /// The label is left-aligned at 83% of the width and the value right-aligned at 81%.
        /// Whatever the value's length, there is a fixed gap, and the leading colon of ":ATTACK"
        /// sits next to the number.
        /// </summary>
        private void DrawStatsLine(string value, string text, float y)
            {
            var font = IceCore.Assets.Quadfont;

            Vector2 pos = new Vector2(IceCore.Resolution.Width * 0.83f, y);
            Vector2 pos2 = new Vector2(IceCore.Resolution.Width * 0.81f, y);
            Vector2 measure = font.MeasureString(text);
            Vector2 measure2 = font.MeasureString(value);
            var scale = 50/measure.Y;

            Color textColor = Color.WhiteSmoke;
            Color valColor = Color.Orange;

            spriteBatch.DrawString(font, text, pos, textColor, 0, measure.Part(0, 0.5f), scale*IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, text, pos + new Vector2(0, 3f) * IceCore.Resolution.Scale, textColor * 0.4f, 0, measure.Part(0, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, value, pos2, valColor, 0, measure2.Part(1, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            spriteBatch.DrawString(font, value, pos2 + new Vector2(0, 3f) * IceCore.Resolution.Scale, valColor * 0.4f, 0, measure2.Part(1, 0.5f), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
            }

        /// <summary>
        /// Lists every non-neutral team as a station icon in the team colour followed by that
        /// team's station count, in a column near the left edge. The icons go through
        /// IceCore.ScreenManager.SpriteBatch and the counts through this screen's spriteBatch.
        /// </summary>
        private void DrawTeamScores()
            {
            var texture = IceCore.Assets.Station;
            var font = IceCore.Assets.Quadfont;

            var teams = IceCore.Game.Teams.Where(team => !team.Neutral).ToList();

            float offset;
            float scale;
            if (IceCore.Resolution.TinyMode)
                {
                offset = 110 * IceCore.Resolution.Scale;
                // The icon scale makes the texture 70 units wide in the tiny layout and 50
                // otherwise, before Resolution.Scale.
                scale = 70 / (float)texture.Width;
                }
            else
                {
                offset = 80 * IceCore.Resolution.Scale;
                scale = 50 / (float)texture.Width;
                }

            for (int i = 0; i < teams.Count; i++)
                {
                var team = teams[i];
                float y;
                if (IceCore.Resolution.TinyMode)
                    {
                    // Centres the column on 55% of the height (50% outside the tiny layout).
                    // Example: three teams with an offset of 80 land at -80, 0 and +80 from that
                    // centre. A single team sits exactly on it.
                    y = IceCore.Resolution.Height * 0.55f + offset * i - (teams.Count - 1) / 2f * offset;
                    }
                else
                    {
                    y = IceCore.Resolution.Height * 0.5f + offset * i - (teams.Count - 1) / 2f * offset;
                    }
                Vector2 pos = new Vector2(60 * IceCore.Resolution.Scale, y);

                IceCore.ScreenManager.SpriteBatch.Draw(texture, pos, null, team.Color, 0, texture.Center(), scale * IceCore.Resolution.Scale, SpriteEffects.None, 0);
                // Each icon and each count is drawn twice, the second time a few units lower at
                // 40% of the team colour, giving the same drop-shadow as the rest of the overlay.
                IceCore.ScreenManager.SpriteBatch.Draw(texture, pos + new Vector2(0, 4) * IceCore.Resolution.Scale, null, team.Color * 0.4f, 0, texture.Center(), scale*IceCore.Resolution.Scale, SpriteEffects.None, 0);

                // The count is left-aligned at x = 120 × Scale with its vertical middle on the
                // icon's y, so numbers with more digits grow to the right, away from the icon.
                var text = team.StationList.Count.ToString();
                var numPos = new Vector2(120 * IceCore.Resolution.Scale, y);
                var measure = font.MeasureString(text);
                float s;

                if (IceCore.Resolution.TinyMode)
                    {
                    s = 60 / measure.Y;
                    }
                else
                    {
                    s = 40 / measure.Y;
                    }

                spriteBatch.DrawString(font, text, numPos, team.Color, 0, measure.Part(0, 0.5f), s * IceCore.Resolution.Scale, SpriteEffects.None, 0);
                spriteBatch.DrawString(font, text, numPos + new Vector2(0, 2)  * IceCore.Resolution.Scale, team.Color * 0.4f, 0, measure.Part(0, 0.5f), s * IceCore.Resolution.Scale, SpriteEffects.None, 0);
                }
            }
        }
    }
