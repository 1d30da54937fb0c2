/*
 * The constructor sets gold to 5 and level to a 7-by-9 MapTile grid, indexed [row, column], ringed
 * by s, with x at level[2, 2].
 */
using UnityEngine;
using static MapTile;
public class SimpleVator : LevelBase{
public SimpleVator(){
gold = 5;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, n, x, P, P, P, s, s, s},
{s, n, n, P, s, e, g, s, s},
{s, n, n, P, P, P, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
