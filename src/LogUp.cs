/*
 * Gold is 10 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class LogUp : LevelBase{
public LogUp(){
gold = 10;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, e, n, n, s, s},
{s, x, P, H, H, P, e, s, s},
{s, n, n, n, n, n, n, s, s},
{s, n, n, n, n, P, P, g, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
