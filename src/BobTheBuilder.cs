/*
 * Sets gold to 23 and builds a 7-by-9 MapTile grid, where each brace row is one first-index row,
 * ringed by s.
 */
using UnityEngine;
using static MapTile;
public class BobTheBuilder : LevelBase{
public BobTheBuilder(){
gold = 23;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, g, n, s, s, n, n, s},
{s, n, n, n, s, s, n, n, s},
{s, P, P, P, s, s, b, x, s},
{s, n, n, P, P, h, h, n, s},
{s, n, n, P, P, n, n, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
