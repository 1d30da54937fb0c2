/*
 * Constructor sets gold to 29 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class GoodbyeLenin : LevelBase{
public GoodbyeLenin(){
gold = 29;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, n, s, s, s},
{s, n, t, n, o, n, s, s, s},
{s, x, n, b, P, P, D, M, s},
{s, n, t, n, t, s, s, Q, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
