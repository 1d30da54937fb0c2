/*
 * The constructor sets gold to 26 and level to a 7-row, 9-column MapTile grid ringed by s, with x
 * at level[2, 6].
 */
using UnityEngine;
using static MapTile;
public class SomePun : LevelBase{
public SomePun(){
gold = 26;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, g, s, s, s, s, s, s, s},
{s, d, n, n, n, n, x, s, s},
{s, P, B, P, B, P, T, s, s},
{s, T, P, B, P, B, P, s, s},
{s, s, s, T, P, e, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
