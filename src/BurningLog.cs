/*
 * Sets gold to 31; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class BurningLog : LevelBase{
public BurningLog(){
gold = 31;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, x, n, n, s, s, s, s, s},
{s, n, o, n, s, s, s, s, s},
{s, n, h, h, s, s, s, s, s},
{s, n, v, P, L, n, n, q, s},
{s, n, v, n, L, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
