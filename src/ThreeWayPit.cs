/*
 * The constructor sets gold to 23 and level to a MapTile grid of 7 rows by 9 columns, bordered
 * with s, with x at level[5, 1].
 */
using UnityEngine;
using static MapTile;
public class ThreeWayPit : LevelBase{
public ThreeWayPit(){
gold = 23;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, e, P, n, s, s},
{s, P, s, s, B, s, n, s, s},
{s, b, e, P, P, B, e, s, s},
{s, n, n, s, s, s, P, s, s},
{s, x, n, s, s, s, g, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
