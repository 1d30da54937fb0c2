/*
 * The constructor sets gold to 16 and level to 7 rows of 9 MapTile values; rows 0, 5 and 6 are all
 * s, and x is at level[2, 1].
 */
using UnityEngine;
using static MapTile;
public class UnderWorld : LevelBase{
public UnderWorld(){
gold = 16;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, n, s, s, s},
{s, x, n, n, o, n, n, s, s},
{s, M, P, O, P, P, P, M, s},
{s, n, n, n, n, s, e, q, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
