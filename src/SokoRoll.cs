/*
 * The constructor sets gold to 33 and level to 7 rows of 9 MapTile values, bordered with s, with x
 * at level[5, 4].
 */
using UnityEngine;
using static MapTile;
public class SokoRoll : LevelBase{
public SokoRoll(){
gold = 33;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, n, n, n, s, s, s},
{s, s, n, n, n, s, s, s, s},
{s, n, b, n, n, P, P, g, s},
{s, b, b, n, n, s, s, s, s},
{s, n, n, n, x, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
