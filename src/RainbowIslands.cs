/*
 * Gold is 21 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class RainbowIslands : LevelBase{
public RainbowIslands(){
gold = 21;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, x, n, n, P, n, n, n, s},
{s, n, b, b, P, n, n, n, s},
{s, n, n, n, P, n, n, n, s},
{s, P, P, P, P, P, P, P, s},
{s, s, s, s, s, n, g, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
