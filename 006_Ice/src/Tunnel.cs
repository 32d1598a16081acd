/*
 * Links a source station to a target station and hands per-frame work to its TunnelRenderer.
 * Saving stores both station IDs. Loading takes two passes: LoadSave restores the ID, and
 * LoadSaveLate resolves the stations from provider.Stations, which must already hold them.
 * Initialize must follow the station assignment, because the renderer reads their positions there.
 */
using Microsoft.Xna.Framework;

namespace Ice
{
    public class Tunnel
    {
        /// <summary>
        /// Each new tunnel takes a fresh ID; LoadSave overwrites it with the saved one.
        /// </summary>
        public int ID = IceCore.Game.NextID();

        public Station StationOut;
        public Station StationIn;
        
        TunnelRenderer renderer;
        
        public Tunnel()
        { 
            renderer = new TunnelRenderer(this);
        }

        public TunnelSave MakeTunnelSave()
        {
            TunnelSave save = new TunnelSave()
            {
                ID = ID,
                StationAID = StationOut.ID,
                StationBID = StationIn.ID,
            };

            return save;
        }

        public void LoadSave(TunnelSave save)
        {
            ID = save.ID;
        }

        public void LoadSaveLate(TunnelSave save, GameSaveProvider provider)
        {
            StationOut = provider.Stations[save.StationAID];
            StationIn = provider.Stations[save.StationBID];
        }

        public void Initialize()
        {
            renderer.Initialize();
        }

        public void Update(float dt)
        {
            renderer.Update(dt);
        }

        public void Draw()
        {
            renderer.Draw();
        }
    }
}
