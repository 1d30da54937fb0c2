/*
 * The constructor sets gold to 15 and level to a 7-by-9 MapTile grid edged with s, with x at
 * level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class TheKeys : LevelBase{
public TheKeys(){
gold = 15;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, t, n, n, n, s, g, n, s},
{s, n, b, n, n, s, n, n, s},
{s, x, n, b, t, d, n, n, s},
{s, n, n, n, n, s, s, s, s},
{s, n, n, t, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
