/*
 * Flat records that XmlSerializer writes and reads to keep a running game. GameSave is the root.
 * Links between objects are stored as integer IDs (TeamID, StationAID/StationBID, TunnelIDList,
 * ControllerID, MotherStationID) rather than object references, and a loader must resolve them.
 * Only public fields appear, because those are what XmlSerializer handles here. The XmlInclude
 * attributes let the base-typed TeamControllers list carry the four derived controller records.
 */
namespace Ice
{
    using Microsoft.Xna.Framework;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public class GameSave
    {
        // METADATA
        public WorldSize WorldSize;
        public DifficultyMode DifficultyMode;
        public ControlMode ControlMode;
        public Color PlayerColor;
        public bool FirstPlay;
        /// <summary>
        /// Holds integer IDs like the list entries, not references to a team or controller object.
        /// </summary>
        public int PlayerControlledTeamID;
        public int HumanTeamControllerID;

        // LISTS
        public List<TeamSave> Teams;
        public List<TeamControllerSave> TeamControllers;
        public List<StationSave> Stations;
        public List<TunnelSave> Tunnels;
        public List<ShipSave> Ships;

        // Environment
        public float WorldRadius;
        public BoundingSphere WorldBoundingSphere;
        public int NextID;
        public float TotalTime;

        // Camera
        public CameraSave Camera;

        /// <summary>
        /// Built once and shared, because constructing an XmlSerializer for a type is expensive.
        /// </summary>
        public static readonly XmlSerializer Serializer = new XmlSerializer(typeof(GameSave));
    }

    public class CameraSave
    {
        public Vector2 Position;
        public float Zoom;
        public float Rotation;
    }

    public class ShipSave
    {
        public int ID;
        public int TeamID;
        public int MotherStationID;

        public Vector2 Position;
        public float Rotation;
        public float TargetRotation;

        public bool HasTargetPosition;
        public Vector2 TargetPosition;

        public float Health;

        public bool Dead;
        public bool Remove;
    }

    public class TunnelSave
    {
        public int ID;
        public int StationAID;
        public int StationBID;
    }

    public class StationSave
    {
        public int ID;
        public int TeamID;
        public Vector2 Position;
        public float Health;
        public ShipSpawnerSave Spawner;

        /// <summary>
        /// Holds one entry per tunnel ID attached to the station, matching TunnelSave.ID values.
        /// </summary>
        public List<int> TunnelIDList;
    }

    public class ShipSpawnerSave
    {
        public float Elapsed;
    }

    /// <summary>
    /// Stored inside TeamSave.MoveTargets; AIPlanAdvancedSave points to one through MoveTargetID.
    /// </summary>
    public class MoveTargetSave
    {
        public int ID;
        public Vector2 Position;
        public float Time;
        public float TimeToLive;
        public bool Alive;
        public int TargetStationID;
    }

    public class TeamSave
    {
        public int ID;
        public Color Color;
        public bool Neutral;
        public bool PlayerControlled;

        public int Attack;
        public int Health;
        public int Speed;
        public int TotalUpgrades;
        public int UpgradesAvailabe;
        public int Points;

        public int ControllerID;

        public List<MoveTargetSave> MoveTargets;

    }

    /// <summary>
    /// Without these attributes, XmlSerializer throws when the list holds a derived type it was not
    /// told about. With them, each entry is written with its concrete type and read back as that
    /// type.
    /// </summary>
    [XmlInclude(typeof(TeamControllerAISave))]
    [XmlInclude(typeof(TeamControllerAIAdvancedSave))]
    [XmlInclude(typeof(TeamControllerHumanSave))]
    [XmlInclude(typeof(TeamControllerNeutralSave))]
    public class TeamControllerSave
    {
        public int ID;
        public int TeamID;
        public bool Remove;
    }

    public class TeamControllerAISave : TeamControllerSave
    {
        public float AttackElapsed;
        public int MostHatedTeamID;
        public float IdleElapsed;
    }

    public class AIPlanAdvancedSave
    {
        public Vector2 Target;
        public int Priority;
        public float Time;
        public AIPlanType Type;
        public float MoveElapsed;
        public int StationID;
        public int MoveTargetID;
    }

    public class TeamControllerAIAdvancedSave : TeamControllerSave
    {
        public float AttackElapsed;
        public int MostHatedTeamID;
        public float IdleElapsed;
        public List<AIPlanAdvancedSave> AIPlans;
    }

    /// <summary>
    /// Adds no fields, but its own type lets a reloaded entry be told apart from the other
    /// controller kinds.
    /// </summary>
    public class TeamControllerHumanSave : TeamControllerSave
    {

    }

    public class TeamControllerNeutralSave : TeamControllerSave
    {
        public float LastSpotted;
        public float MoveElapsed;
    }
}
