/*
 * Gold is 17 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class PreIslands : LevelBase{
public PreIslands(){
gold = 17;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, P, P, P, P, n, s},
{s, x, b, P, n, n, P, n, s},
{s, n, n, P, n, n, P, g, s},
{s, n, b, P, P, P, P, n, s},
{s, n, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
