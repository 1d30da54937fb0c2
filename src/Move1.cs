/*
 * Constructor sets gold to 4 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class Move1 : LevelBase{
public Move1(){
gold = 4;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, n, n, s, s},
{s, s, x, n, n, n, g, s, s},
{s, s, n, n, n, n, n, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
