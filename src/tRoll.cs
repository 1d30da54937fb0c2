/*
 * The constructor sets gold to 29 and level to 7 rows of 9 MapTile values, bordered with s, with x
 * at level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class tRoll : LevelBase{
public tRoll(){
gold = 29;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, s, g, s, s},
{s, n, b, n, n, s, n, s, s},
{s, x, n, h, h, t, d, n, s},
{s, n, n, n, b, s, s, s, s},
{s, t, n, t, t, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
