using System;

public class MapTile {
    
    public LevelObjectType type = LevelObjectType.Floor;
    public Boolean below = false;

    public MapTile () {
        
    }
}
