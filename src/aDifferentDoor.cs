/*
 * The constructor sets gold to 14 and level to a 7-by-9 MapTile grid; rows 0, 1 and 6 are all s,
 * and x is at level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class aDifferentDoor : LevelBase{
public aDifferentDoor(){
gold = 14;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, n, n, n, t, s, G, s, s},
{s, x, b, n, P, P, D, s, s},
{s, n, n, n, T, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
