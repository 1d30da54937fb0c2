/*
 * Wraps a scene transform with its level type, grid position, group id and active flag, and
 * classifies its behaviour by type through boolean predicates. GetState copies its current
 * transform state into a LevelObjectChange.
 */
using System;
using UnityEngine;

public class LevelObject
{

    public LevelObject(Transform levelobject, LevelObjectType type, Vector2 position)
    {
        Object = levelobject;
        Type = type;
        Position2D = position;
        Active = true;
        // Multiplies the existing scale by 1.001 on each axis, so a scale of 2 becomes 2.002;
        // wrapping the same transform again compounds it.
        levelobject.localScale = Vector3.Scale(levelobject.localScale, new Vector3(1.001f, 1.001f, 1.001f));
    }

    public Transform Object { get; set; }

    public LevelObjectType Type { get; set; }

    public Vector2 Position2D { get; set; }

    public Guid GroupId { get; set; }

    public bool Active { get; set; }

    public bool Moveable()
    {
        // Includes every MovedByPlayer type, so Hero and Fatty count as movable.
        return MovedByPlayer() || Type == LevelObjectType.Boulder || Type == LevelObjectType.Cloud || Type == LevelObjectType.Ice || Type == LevelObjectType.Kamikaze || Type == LevelObjectType.Olmec || Type == LevelObjectType.VerticalLog || Type == LevelObjectType.HorizontalLog;
    }

    public bool MovedByPlayer()
    {
        return Type == LevelObjectType.Hero || Type == LevelObjectType.Fatty;
    }

    public bool HasGravity()
    {
        // Static has gravity here although Moveable excludes it.
        return Type == LevelObjectType.Boulder || Type == LevelObjectType.Fatty || Type == LevelObjectType.Hero || Type == LevelObjectType.Olmec || Type == LevelObjectType.VerticalLog || Type == LevelObjectType.HorizontalLog || Type == LevelObjectType.Static || Type == LevelObjectType.Ice || Type == LevelObjectType.Kamikaze;
    }

    public bool MovesInGroup()
    {
        return Type == LevelObjectType.HorizontalLog || Type == LevelObjectType.VerticalLog;
    }

    public bool CanExplode()
    {
        return Type == LevelObjectType.Hero || Type == LevelObjectType.Fatty || Type == LevelObjectType.Boulder || Type == LevelObjectType.Kamikaze || Type == LevelObjectType.Ice || Type == LevelObjectType.Olmec || Type == LevelObjectType.HorizontalLog || Type == LevelObjectType.VerticalLog;
    }

    public bool CanOccupy()
    {
        return Type == LevelObjectType.Static || Type == LevelObjectType.Door || Type == LevelObjectType.OlmecDoor || Type == LevelObjectType.Elevator || Type == LevelObjectType.Nothing || Type == LevelObjectType.Goal || Moveable();
    }

    /// <summary>
    /// Example: Fatty passes through Moveable and is allowed, while Hero and Kamikaze can be
    /// occupied but are excluded here.
    /// </summary>
    public bool CanSupport()
    {
        return CanOccupy() && Type != LevelObjectType.Hero && Type != LevelObjectType.Kamikaze;
    }

    public Vector3 Position3D()
    {
        return Object.position;
    }

    /// <summary>
    /// Position and Rotation are struct copies taken now, so later moves don't alter the snapshot;
    /// Object still refers to the live wrapper.
    /// </summary>
    public static LevelObjectChange GetState(LevelObject lvlObject, Change change)
    {
        return new LevelObjectChange()
        {
            Object = lvlObject,
            Position = lvlObject.Object.position,
            Rotation = lvlObject.Object.rotation,
            Active = lvlObject.Active,
            GroupId = lvlObject.GroupId,
            ChangedBy = change
        };
    }
}
