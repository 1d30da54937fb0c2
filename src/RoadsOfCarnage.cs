/*
 * The constructor sets gold to 24 and level to a MapTile grid of 7 rows and 9 columns, edged with
 * s, with x at level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class RoadsOfCarnage : LevelBase{
public RoadsOfCarnage(){
gold = 24;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, m, s, s, s},
{s, n, s, o, s, n, s, s, s},
{s, x, n, k, n, o, n, q, s},
{s, n, s, n, s, n, s, s, s},
{s, m, n, n, o, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
