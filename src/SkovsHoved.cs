/*
 * The constructor sets gold to 25 and level to a 7-by-9 MapTile grid, indexed [row, column],
 * ringed by s, with x at level[2, 1].
 */
using UnityEngine;
using static MapTile;
public class SkovsHoved : LevelBase{
public SkovsHoved(){
gold = 25;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, n, s, s, s},
{s, x, n, v, n, P, n, s, s},
{s, n, n, v, o, P, m, q, s},
{s, n, n, n, n, n, n, s, s},
{s, s, s, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
