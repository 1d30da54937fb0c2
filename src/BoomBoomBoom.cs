/*
 * Gold is 22 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class BoomBoomBoom : LevelBase{
public BoomBoomBoom(){
gold = 22;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, s, s, s, s},
{s, n, b, s, n, s, s, s, s},
{s, x, n, n, m, m, m, g, s},
{s, s, s, k, n, s, s, s, s},
{s, f, n, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
