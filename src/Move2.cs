/*
 * Sets gold to 7; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class Move2 : LevelBase{
public Move2(){
gold = 7;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, n, n, n, s},
{s, x, n, n, s, n, g, n, s},
{s, n, n, n, n, n, n, n, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
