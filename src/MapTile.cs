/*
 * Grid cell record: object type, defaulting to Nothing, plus a below flag.
 */
using System;

public class MapTile {
    
    public LevelObjectType type = LevelObjectType.Nothing;
    public Boolean below = false;

    public MapTile () {
        
    }
}
