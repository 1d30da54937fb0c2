/*
 * The constructor sets gold to 9 and level to a MapTile grid of 7 rows by 9 columns, ringed by s,
 * with x at level[4, 7].
 */
using UnityEngine;
using static MapTile;
public class WoodYouPlease : LevelBase{
public WoodYouPlease(){
gold = 9;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, g, n, n, s, s, s},
{s, s, n, n, n, n, s, s, s},
{s, s, P, P, s, s, s, s, s},
{s, n, n, n, n, h, h, x, s},
{s, n, n, n, n, n, n, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
