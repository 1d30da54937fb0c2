/*
 * Gold is 6 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class FattyVap : LevelBase{
public FattyVap(){
gold = 6;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, f, n, n, t, s, s, s, s},
{s, x, n, n, n, d, n, g, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
