/*
 * The constructor sets gold to 20 and level to a 7-row, 9-column MapTile grid, indexed [row,
 * column], edged with s, with x at level[2, 1].
 */
using UnityEngine;
using static MapTile;
public class WobblyWays : LevelBase{
public WobblyWays(){
gold = 20;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, P, P, P, P, s, s},
{s, x, n, P, P, P, P, g, s},
{s, n, n, B, H, H, V, s, s},
{s, n, e, P, P, P, V, s, s},
{s, s, s, P, P, P, P, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
