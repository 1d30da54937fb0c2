/*
 * Sets gold to 12 and level to a 7-row, 9-column MapTile grid ringed by s tiles.
 */
using UnityEngine;
using static MapTile;
public class HelloPattern : LevelBase{
public HelloPattern(){
gold = 12;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, b, n, b, n, b, n, b, s},
{s, n, b, n, b, n, b, g, s},
{s, b, n, s, n, s, n, b, s},
{s, x, b, n, b, n, b, n, s},
{s, b, n, b, n, b, n, b, s},
{s, s, s, s, s, s, s, s, s},



};}}
