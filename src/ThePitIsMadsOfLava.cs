/*
 * The constructor sets gold to 34 and level to a MapTile grid of 7 rows by 9 columns, bordered
 * with s, with x at level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class ThePitIsMadsOfLava : LevelBase{
public ThePitIsMadsOfLava(){
gold = 34;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, b, n, L, L, s, s, s},
{s, n, o, n, P, L, s, s, s},
{s, x, o, n, P, P, n, q, s},
{s, n, h, h, L, P, n, s, s},
{s, s, s, n, L, L, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
