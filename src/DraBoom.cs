/*
 * Gold is 40 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class DraBoom : LevelBase{
public DraBoom(){
gold = 40;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, q, s, n, n, n, n, x, s},
{s, n, k, n, o, n, b, n, s},
{s, n, s, n, s, n, s, s, s},
{s, n, n, m, n, m, n, o, s},
{s, s, s, s, s, s, s, s, s},



};}}
