/*
 * Snapshot of one level object's rotation, position and active flag, tagged with its cause and
 * group.
 */
using UnityEngine;

public struct LevelObjectChange
{
    public Quaternion Rotation;
    public Vector3 Position;
    public LevelObject Object;
    public bool Active;
    public Change ChangedBy;
    public System.Guid GroupId;
}
