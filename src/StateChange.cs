/*
 * Groups snapshots of level objects under one change type; Add records each object's state at the
 * moment it is called.
 */
using System.Collections.Generic;
using UnityEngine;

public class StateChange
{
    public StateChangeType Type;

    public StateChange(StateChangeType type)
    {
        Type = type;
        ChangedObjects = new List<LevelObjectChange>();
    }

    public List<LevelObjectChange> ChangedObjects { get; private set; }

    public void Add(LevelObject lvlObject, Change change)
    {
        ChangedObjects.Add(LevelObject.GetState(lvlObject, change));
    }

    public int Count()
    {
        return ChangedObjects.Count;
    }
}
