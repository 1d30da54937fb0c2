/*
 * Holds a list of levels that subclasses fill through the protected setter; it starts null.
 */
using System.Collections.Generic;

public class LevelPackBase
{
    protected List<LevelBase> levels;

    public LevelPackBase()
    {
    }

    public List<LevelBase> Levels 
    {
        get
        {
            return levels;
        }
        protected set
        {
            levels = value;
        }
    }
}
