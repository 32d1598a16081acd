/*
 * Lookup tables from integer ID to live object for teams, team controllers, stations, tunnels and
 * ships, matching the ID-based references in the save records.
 */
namespace Ice
{
    using System.Collections.Generic;

    public class GameSaveProvider
    {
        public Dictionary<int, Team> Teams = new Dictionary<int, Team>();
        public Dictionary<int, TeamController> TeamControllers = new Dictionary<int, TeamController>();
        public Dictionary<int, Station> Stations = new Dictionary<int, Station>();
        public Dictionary<int, Tunnel> Tunnels = new Dictionary<int, Tunnel>();
        public Dictionary<int, Ship> Ships = new Dictionary<int, Ship>();

        /// <summary>
        /// Empties all five tables, so IDs from an earlier use cannot resolve to stale objects.
        /// </summary>
        public void Clear()
        {
            Teams.Clear();
            TeamControllers.Clear();
            Stations.Clear();
            Tunnels.Clear();
            Ships.Clear();
        }
    }
}
