/*
 * The constructor sets gold to 21 and level to a 7-row, 9-column MapTile grid bordered with s,
 * with x at level[2, 1].
 */
using UnityEngine;
using static MapTile;
public class Relevator : LevelBase{
public Relevator(){
gold = 21;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, P, P, P, s, s, s, s},
{s, x, P, B, B, s, s, s, s},
{s, n, n, e, e, P, P, g, s},
{s, n, n, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
