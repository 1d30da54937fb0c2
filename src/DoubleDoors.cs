/*
 * Sets gold to 33; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class DoubleDoors : LevelBase{
public DoubleDoors(){
gold = 33;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, n, L, n, s},
{s, n, o, n, d, n, n, q, s},
{s, x, b, t, s, s, d, s, s},
{s, n, n, n, P, n, t, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
