/*
 * The constructor sets gold to 32 and level to a 7-by-9 MapTile grid edged with s, with x at
 * level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class SwissLog : LevelBase{
public SwissLog(){
gold = 32;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, n, L, n, s},
{s, n, h, h, h, h, L, n, s},
{s, x, n, o, n, P, L, q, s},
{s, n, n, n, n, m, L, n, s},
{s, n, n, n, n, n, L, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
