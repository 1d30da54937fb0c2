/*
 * Constructor sets gold to 16 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class RainbowLogLands : LevelBase{
public RainbowLogLands(){
gold = 16;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, s, n, n, n, n, s},
{s, n, n, P, h, h, n, n, s},
{s, n, v, P, n, n, n, n, s},
{s, x, v, s, s, P, P, s, s},
{s, n, n, s, s, n, g, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
