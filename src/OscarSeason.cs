/*
 * Gold is 14 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class OscarSeason : LevelBase{
public OscarSeason(){
gold = 14;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, n, s, s, s},
{s, n, o, n, o, n, m, s, s},
{s, x, n, m, n, o, n, q, s},
{s, n, n, n, n, n, m, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
