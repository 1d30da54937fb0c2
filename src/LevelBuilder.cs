/*
 * Turns one cell of a tile map into the scene objects that stand for it. GetLevelObjects picks a
 * prefab, position and rotation from the cell's type and below flag. It then adds a floor tile, a
 * pit or an extra goal from the same type and flag, and returns the main object first.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelBuilder : MonoBehaviour
{
    [Header("Blocks")]
    public Transform boulder;
    public Transform door;
    public Transform elevator;
    public Transform fatty;
    public Transform goal;
    public Transform goalPit;
    public Transform hedge;
    public Transform hedgeTop;
    public Transform hero;
    public Transform kamikaze;
    public Transform lava;
    public Transform lavaNaked;
    public Transform log;
    public Transform mine;
    public Transform olmec;
    public Transform olmecDoor;
    public Transform pit;
    public Transform tile;
    public Transform toggle;
    public Transform togglePit;

    public List<LevelObject> GetLevelObjects(IntVector2 mapCoordinate, Vector2 gameCoordinate, MapTile[,] map)
    {
        var levelObjects = new List<LevelObject>();
        Transform objectPrefab = null;

        // The map is indexed row first, so y selects the row and x the column.
        var mapcell = map[mapCoordinate.y, mapCoordinate.x];

        var type = mapcell.type;
        var rot = Quaternion.identity;
        // Cells flagged below get -0.5 passed as the offset and others use the plain conversion;
        // Elevator and Goal replace this value.
        var pos = !mapcell.below ? Mathy.CoordinateToPosition(gameCoordinate) : Mathy.CoordinateToPosition(gameCoordinate, -0.5f);

        switch (mapcell.type)
        {
            case LevelObjectType.Boulder:
                objectPrefab = boulder;
                break;

            case LevelObjectType.Door:
                objectPrefab = door;
                break;

            case LevelObjectType.Elevator:
                objectPrefab = elevator;
                pos = Mathy.CoordinateToPosition(gameCoordinate, -1.5f);
                break;

            case LevelObjectType.Fatty:
                objectPrefab = fatty;
                break;

            case LevelObjectType.Goal:
                objectPrefab = mapcell.below ? goalPit : goal;
                // A below cell gets goalPit at -1.5; any other cell gets goal at -0.5.
                pos = mapcell.below ? Mathy.CoordinateToPosition(gameCoordinate, -1.5f) : Mathy.CoordinateToPosition(gameCoordinate, -0.5f);
                break;

            case LevelObjectType.Hero:
                objectPrefab = hero;
                rot = Quaternion.Euler(0, 90, 90);
                break;

            case LevelObjectType.HorizontalLog:
                objectPrefab = log;
                rot = Quaternion.Euler(0, 90, 0);
                break;

            case LevelObjectType.Kamikaze:
                objectPrefab = kamikaze;
                break;

            case LevelObjectType.Lava:
                // Uses lavaNaked when the cell in the previous row (y - 1) is also lava, otherwise
                // lava.
                objectPrefab = map[mapCoordinate.y - 1, mapCoordinate.x].type == LevelObjectType.Lava ? lavaNaked : lava;
                break;

            case LevelObjectType.Mine:
                objectPrefab = mine;
                break;

            case LevelObjectType.Olmec:
                objectPrefab = olmec;
                break;

            case LevelObjectType.OlmecDoor:
                objectPrefab = olmecDoor;
                break;

            case LevelObjectType.Static:
                int height = map.GetLength(0);
                // The height check runs first, so y + 1 is never read past the last row; for
                // example, with height 5 and y 4 this gives hedgeTop without reading the map.
                objectPrefab = mapCoordinate.y >= (height - 1) || map[mapCoordinate.y + 1, mapCoordinate.x].type == LevelObjectType.Static ? hedgeTop : hedge;
                break;

            case LevelObjectType.Toggle:
                objectPrefab = mapcell.below ? togglePit : toggle;
                break;

            case LevelObjectType.VerticalLog:
                objectPrefab = log;
                break;
        }

        // Types the switch doesn't handle add no main object.
        if (objectPrefab != null)
        {
            var levelObj = new LevelObject(Instantiate(objectPrefab, pos, rot), type, gameCoordinate);
            levelObjects.Add(levelObj);
        }

        // Example: a Boulder cell that isn't below returns the boulder plus a floor tile tagged
        // Nothing.
        if (!mapcell.below && type != LevelObjectType.Goal && type != LevelObjectType.Door && type != LevelObjectType.Static && type != LevelObjectType.OlmecDoor)
        {
            var tileObj = new LevelObject(Instantiate(tile, Mathy.CoordinateToPosition(gameCoordinate, -0.5f), Quaternion.identity), LevelObjectType.Nothing, gameCoordinate);
            levelObjects.Add(tileObj);
        }
        else if (mapcell.below && type != LevelObjectType.Door && type != LevelObjectType.Elevator && type != LevelObjectType.Lava && type != LevelObjectType.Goal && type != LevelObjectType.OlmecDoor)
        {
            var pitObj = new LevelObject(Instantiate(pit, Mathy.CoordinateToPosition(gameCoordinate), Quaternion.identity), LevelObjectType.Pit, gameCoordinate);
            levelObjects.Add(pitObj);
        }
        else if (type == LevelObjectType.OlmecDoor)
        {
            var prefab = mapcell.below ? goalPit : goal;
            var position = mapcell.below ? Mathy.CoordinateToPosition(gameCoordinate, -1.5f) : Mathy.CoordinateToPosition(gameCoordinate, -0.5f);
            var goalObj = new LevelObject(Instantiate(prefab, position, Quaternion.identity), LevelObjectType.Goal, gameCoordinate);
            levelObjects.Add(goalObj);
        }

        return levelObjects;
    }
}
