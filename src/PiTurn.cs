/*
 * Gold is 15 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class PiTurn : LevelBase{
public PiTurn(){
gold = 15;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, s, s, s, s},
{s, b, b, n, n, s, s, s, s},
{s, n, s, x, s, s, s, s, s},
{s, P, P, P, B, P, B, P, s},
{s, s, s, s, s, s, G, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
