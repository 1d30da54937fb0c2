/*
 * The constructor sets gold to 28 and level to 7 rows of 9 MapTile values, indexed [row, column],
 * ringed by s, with x at level[2, 1].
 */
using UnityEngine;
using static MapTile;
public class TroubledWaters : LevelBase{
public TroubledWaters(){
gold = 28;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, L, n, n, n, s},
{s, x, h, h, L, n, v, n, s},
{s, n, n, o, L, P, v, P, s},
{s, n, o, n, L, L, L, L, s},
{s, s, s, s, L, n, q, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
