/*
 * Gold is 12 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class MovePitMore : LevelBase{
public MovePitMore(){
gold = 12;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, s, s, s, s, s},
{s, n, x, n, s, s, P, s, s},
{s, n, n, b, s, s, B, G, s},
{s, n, b, P, P, n, P, s, s},
{s, s, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
