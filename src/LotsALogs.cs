/*
 * Gold is 17 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class LotsALogs : LevelBase{
public LotsALogs(){
gold = 17;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, P, P, s, s, s},
{s, n, h, h, P, P, P, g, s},
{s, x, n, v, P, P, s, s, s},
{s, n, n, v, n, n, s, s, s},
{s, n, n, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
