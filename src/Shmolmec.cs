/*
 * The constructor sets gold to 17 and level to 7 rows of 9 MapTile values; rows 0, 1, 5 and 6 are
 * all s, and x is at level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class Shmolmec : LevelBase{
public Shmolmec(){
gold = 17;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, n, k, n, o, s, s, s},
{s, x, n, b, o, n, q, s, s},
{s, s, m, n, b, n, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
