/*
 * The constructor sets gold to 28 and level to a 7-row, 9-column MapTile grid, indexed [row,
 * column], edged with s, with x at level[5, 1].
 */
using UnityEngine;
using static MapTile;
public class VictoryBox : LevelBase{
public VictoryBox(){
gold = 28;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, n, n, s, s},
{s, t, s, P, s, n, n, n, s},
{s, n, n, t, n, s, n, f, s},
{s, n, n, n, n, n, s, d, s},
{s, x, n, s, s, s, s, g, s},
{s, s, s, s, s, s, s, s, s},



};}}
