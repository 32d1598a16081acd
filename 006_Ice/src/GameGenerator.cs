/*
 * Builds a new random world inside IceCore.Game. It resets the game's lists, creates the AI teams,
 * scatters stations, links them with directed tunnels and then gives each AI team a starting
 * station. Geneate runs the task list in order and restarts it from ClearAndInitialize whenever a
 * task returns false. Only GenerateTowers and DistributeTeams can return false, after 300 or 500
 * failed attempts, so a bad layout is thrown away and rebuilt from scratch. All tasks share state
 * only through IceCore.Game and IceCore.Random. The order matters: stations must exist before
 * tunnels, and tunnels must exist before teams are placed, because placement reads tunnel counts.
 */
namespace Ice
{
    using Microsoft.Xna.Framework;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class GameGenerator
    {
        /// <summary>
        /// The ordered generation steps. Each returns true to continue or false to ask for a full
        /// restart.
        /// </summary>
        private static List<Func<bool>> taskList;

        static GameGenerator()
        {
            taskList = new List<Func<bool>>()
            {
                // THE TASKS
                ClearAndInitialize,
                GenerateTeams,
                GenerateTowers,
                GenerateTunnelsFirstPass,
                GenerateTunnels,
                DistributeTeams
            };
        }

        /// <summary>
        /// Has no attempt limit: it returns only after one complete pass in which every task
        /// succeeds. For example, if GenerateTowers fails, the next pass starts again at
        /// ClearAndInitialize, and the teams made by GenerateTeams in the failed pass are cleared.
        /// </summary>
        public static void Geneate()
        {
            bool success = false;

            while (!success)
            {
                // The flag is reset at the start of each pass, so only a pass with no failing task
                // ends the outer loop.
                success = true;
                for (int i = 0; i < taskList.Count; i++)
                {
                    bool succ = taskList[i].Invoke();
                    if (!succ)
                    {
                        success = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Teams, controllers, stations, ships and tunnels are emptied first because a retry pass
        /// must not keep anything from the failed one. The player's station is then added first at
        /// the origin, so it is always game.Stations[0], and GenerateTunnelsFirstPass starts its
        /// chain from there.
        /// </summary>
        private static bool ClearAndInitialize()
        {
            IceGame game = IceCore.Game;
            game.Teams.Clear();
            game.TeamControllers.Clear();
            game.Stations.Clear();
            game.Ships.Clear();
            game.Tunnels.Clear();

            game.Teams.Add(game.PlayerTeam);
            game.Stations.Add(new Station() { Position = Vector2.Zero, Team = game.PlayerTeam});
            game.TeamControllers.Add(game.HumanTeamController);

            return true;
        }

        /// <summary>
        /// Places each non-player team on a random station that has no team, has at least two
        /// outgoing tunnels, and has no tunnel to a station that already has a team. Direct tunnel
        /// neighbours of the player's station, and of AI starts already placed, are therefore ruled
        /// out. Each team gets at most 500 random picks; after that the method returns false and
        /// the whole world is regenerated. Every station still without a team then receives the
        /// neutral team.
        /// </summary>
        private static bool DistributeTeams()
        {
            IceGame game = IceCore.Game;

            foreach (Team team in game.Teams)
            {
                if (team != game.PlayerTeam)
                {
                    int c = 0;

                    Station station = null;
                    while(station == null)
                    {
                        c++;
                        if(c > 500)
                        {
                            return false;
                        }
                        // Stations are drawn with replacement, so the same unsuitable station can
                        // be picked again and use up attempts.
                        station = game.Stations[IceCore.Random.Next(game.Stations.Count)];
                        if(station.Team != null || GetStationOutputCount(station) < 2)
                        {
                            station = null;
                        }
                        if(station != null)
                        {
                            // Both ends are checked because a tunnel sits in the lists of both its
                            // stations. The end that is the candidate itself has a null team at
                            // this point, so only the far end can reject it.
                            foreach(Tunnel tunnel in station.Tunnels)
                            {
                                if(tunnel.StationOut.Team != null || tunnel.StationIn.Team != null)
                                {
                                    station = null;
                                    break;
                                }
                            }
                        }
                    }
                    station.Team = team;
                }
            }

            // Runs only after every AI team is placed, so neutral ownership never blocks an AI
            // placement.
            foreach (Station station in game.Stations)
            {
                if (station.Team == null)
                {
                    station.Team = game.GetNeutralTeam();
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a ring through every station with a nearest-neighbour walk. Starting at station
        /// 0, it links the current station to the closest station with no outgoing and no incoming
        /// tunnel, then moves on to that station. When none are left, the last station links to the
        /// nearest station with no incoming tunnel. Only station 0 is still in that state, so the
        /// ring closes. Example with S0, A, B, C: S0→A, A→nearest of B/C (say B), B→C, then C→S0.
        /// If station 0 is the only station, the sorted list is empty and no tunnel is made.
        /// </summary>
        private static bool GenerateTunnelsFirstPass()
        {
            IceGame game = IceCore.Game;
            bool firstPassDone = false;
            Station current = game.Stations[0];

            while(!firstPassDone)
            {
                // Since maxOut is 1, the test below accepts only stations with zero outgoing
                // tunnels.
                int maxOut = 1;
                List<Station> sorted = SortClosestStations(current);

                bool madeConnection = false;
                foreach (Station station in sorted)
                {
                    if (GetStationOutputCount(station) < maxOut && GetStationInputCount(station) == 0)
                    {
                        madeConnection = true;
                        Tunnel tunnel = new Tunnel()
                        {
                            StationOut = current,
                            StationIn = station,
                        };
                        tunnel.Initialize();
                        current.Tunnels.Add(tunnel);
                        station.Tunnels.Add(tunnel);
                        game.Tunnels.Add(tunnel);

                        // Advancing here is what turns the single links into a chain. The station
                        // just left now has an outgoing tunnel, so the walk can never return to
                        // it.
                        current = station;

                        break;
                    } 
                }
                
                if(!madeConnection)
                {
                    // no free outgoing connection, second round, connect to incoming or outgoing connections
                    firstPassDone = true;

                    // Runs once: firstPassDone is already set, so the outer loop ends whether or
                    // not a tunnel is added here.
                    foreach (Station station in sorted)
                    {
                        if(GetStationInputCount(station) == 0)
                        {
                            madeConnection = true;
                            Tunnel tunnel = new Tunnel()
                            {
                                StationOut = current,
                                StationIn = station,
                            };
                            tunnel.Initialize();
                            current.Tunnels.Add(tunnel);
                            station.Tunnels.Add(tunnel);
                            game.Tunnels.Add(tunnel);

                            break;
                        }
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Adds extra tunnels on top of the first-pass ring, then tops up every station to at least
        /// two incoming tunnels and one outgoing tunnel. IsConnectedTo ignores direction, so two
        /// stations never get a second tunnel between them in either direction.
        /// </summary>
        private static bool GenerateTunnels()
        {
            IceGame game = IceCore.Game;

            // set up closest tunnels
            foreach (Station station in game.Stations)
            {
                // Stations are handled in list order, and tunnels added for earlier stations count
                // as connections for later ones.
                List<Station> sorted = SortClosestStations(station);

                // Random.Next(2) yields 0 or 1, so each station tries for 2 or 3 new outgoing
                // tunnels to its nearest unconnected stations. Only stations closer than 1500
                // units qualify, so a station far from its neighbours can get fewer tunnels.
                int count = IceCore.Random.Next(2) + 2;
                int maxDistance = 1500;

                foreach (Station other in sorted)
                {
                    if (other != station && !IsConnectedTo(station, other))
                    {
                        if ((station.Position - other.Position).Length() < maxDistance)
                        {
                            Tunnel tunnel = new Tunnel()
                            {
                                StationOut = station,
                                StationIn = other,
                            };
                            tunnel.Initialize();
                            station.Tunnels.Add(tunnel);
                            other.Tunnels.Add(tunnel);
                            game.Tunnels.Add(tunnel);

                            count--;
                            if(count <= 0)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            foreach (Station station in game.Stations)
            {
                // make sure stations are connected properly
                int inCount = 0;
                // A tunnel counts as incoming when this station is its StationIn, and otherwise as
                // outgoing when it is its StationOut.
                int outCount = 0;

                foreach (Tunnel tunnel in station.Tunnels)
                {
                    if (tunnel.StationIn == station)
                    {
                        inCount++;
                    }
                    else if(tunnel.StationOut == station)
                    {
                        outCount++;
                    }
                }

                // Unlike the first loop, the top-ups below have no distance limit, so they can
                // link distant stations.
                List<Station> sorted = SortClosestStations(station);

                // at least 2 incoming connections
                while(inCount < 2)
                {
                    // Each pass of the enclosing while adds at most one tunnel, from the nearest
                    // station not yet connected in either direction. For example, a ring station
                    // with inCount 1 gains exactly one incoming tunnel here.
                    foreach (Station other in sorted)
                    {
                        if (!IsConnectedTo(station, other))
                        {
                            Tunnel tunnel = new Tunnel()
                            {
                                StationOut = other,
                                StationIn = station,
                            };
                            tunnel.Initialize();
                            station.Tunnels.Add(tunnel);
                            other.Tunnels.Add(tunnel);
                            game.Tunnels.Add(tunnel);

                            inCount++;

                            break;
                        }
                    }
                }

                // at least one outgoing connection
                while(outCount < 1)
                {
                    // Works like the incoming top-up, but the new tunnel points away from this
                    // station.
                    foreach (Station other in sorted)
                    {
                        if (!IsConnectedTo(station, other))
                        {
                            Tunnel tunnel = new Tunnel()
                            {
                                StationOut = station,
                                StationIn = other,
                            };
                            tunnel.Initialize();
                            station.Tunnels.Add(tunnel);
                            other.Tunnels.Add(tunnel);
                            game.Tunnels.Add(tunnel);

                            outCount++;

                            break;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Only the source's own tunnel list needs checking, because every tunnel is added to the
        /// lists of both its stations.
        /// </summary>
        private static bool IsConnectedTo(Station source, Station station)
        {
            foreach (Tunnel tunnel in source.Tunnels)
            {
                if (tunnel.StationOut == station)
                {
                    return true;
                }
                if (tunnel.StationIn == station)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts the tunnels that end at this station, meaning those where it is StationIn.
        /// </summary>
        private static int GetStationInputCount(Station station)
        {
            int count = 0;
            foreach (Tunnel tunnel in station.Tunnels)
            {
                if (tunnel.StationIn == station)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Counts the tunnels that start at this station, meaning those where it is StationOut.
        /// </summary>
        private static int GetStationOutputCount(Station station)
        {
            int count = 0;
            foreach (Tunnel tunnel in station.Tunnels)
            {
                if (tunnel.StationOut == station)
                {
                    count++;
                }
            }
            return count;
        }

        private static List<Station> SortClosestStations(Station station)
        {
            // Returns a new list of all stations except the given one, nearest first. Squared
            // length gives the same order as real distance without a square root.
            return IceCore.Game.Stations.Where(o => o != station).OrderBy(o => (o.Position - station.Position).LengthSquared()).ToList();
        }

        /// <summary>
        /// Places Balance.StationCount[game.WorldSize] unowned stations by sampling random points
        /// in the square from -WorldRadius to +WorldRadius on both axes. A 300-radius sphere around
        /// the candidate must touch the world bounding sphere, so a centre can lie up to 300 units
        /// outside the world radius. It must also not touch the 500-radius sphere of any existing
        /// station, including the player's station at the origin, which keeps centres roughly 800
        /// units apart. For example, a candidate at (700, 0) is rejected because of the station at
        /// (0, 0). Each station gets 300 tries; the 301st returns false and regeneration starts
        /// over.
        /// </summary>
        private static bool GenerateTowers()
        {
            IceGame game = IceCore.Game;

            Vector2 s = new Vector2(game.WorldRadius);

            int stationCount = Balance.StationCount[game.WorldSize];

            for (int i = 0; i < stationCount; i++)
            {
                Vector2 p = Vector2.Zero;
                bool good = false;
                int c = 0;
                while (!good)
                {
                    c ++;
                    if(c > 300)
                    {
                        return false;
                    }

                    p = IceCore.Random.NextVector2(-s, s);
                    BoundingSphere b = new BoundingSphere(new Vector3(p, 0), 300);
                    if (game.WorldBoundingSphere.Intersects(b))
                    {
                        good = true;
                        foreach (Station station in game.Stations)
                        {
                            BoundingSphere b2 = new BoundingSphere(new Vector3(station.Position, 0), 500);
                            if(b2.Intersects(b))
                            {    
                                good = false;
                            }
                        }
                    }
                }

                // The station is created with no Team; DistributeTeams later assigns it either an
                // AI team or the neutral team.
                game.Stations.Add(new Station() { Position = p });
            }

            return true;
        }

        /// <summary>
        /// Shuffles Balance.TeamColors by sorting on random keys, then takes colours in that order
        /// and skips the player's colour until TeamCount[WorldSize] AI teams exist. For example,
        /// with a count of 3 and a shuffle of red, blue (player), green, yellow, it creates red,
        /// green and yellow. Pro difficulty gives each team 3 upgrades at the start. Simple control
        /// mode gets TeamControllerAI; any other mode gets TeamControllerAIAdvanced.
        /// </summary>
        private static bool GenerateTeams()
        {            
            List<Color> colors = Balance.TeamColors.OrderBy(a => IceCore.Random.Next()).ToList();

            int c = 0;
            int i = 0;

            while(c < Balance.TeamCount[IceCore.Game.WorldSize])
            {
                Color color = colors[i];
                i++;

                if(IceCore.Game.PlayerColor != color)
                {
                    int upgrades = 0;
                    if (IceCore.Game.DifficultyMode == DifficultyMode.Pro)
                    {
                        upgrades = 3;
                    }

                    c++;
                    Team team = new Team() { Color = color, UpgradesAvailabe = upgrades };
                    TeamController teamController;
                    if(IceCore.Game.ControlMode == ControlMode.Simple)
                    {
                        teamController = new TeamControllerAI();
                    }
                    else
                    {
                        teamController = new TeamControllerAIAdvanced();
                    }
                    
                    // The team and its controller are linked in both directions before being added
                    // to the game lists.
                    teamController.Team = team;
                    team.Controller = teamController;

                    IceCore.Game.TeamControllers.Add(teamController);
                    IceCore.Game.Teams.Add(team);
                }
            }

            return true;
        }
    }
}
