/*
 * The constructor sets gold to 18 and level to a 7-row, 9-column MapTile grid ringed by s, with x
 * at level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class StatPack : LevelBase{
public StatPack(){
gold = 18;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, n, n, n, s, s, s},
{s, n, n, o, n, m, n, s, s},
{s, x, n, o, n, k, n, q, s},
{s, n, n, o, n, m, n, s, s},
{s, s, s, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
