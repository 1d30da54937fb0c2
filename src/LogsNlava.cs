/*
 * Constructor sets gold to 15 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class LogsNlava : LevelBase{
public LogsNlava(){
gold = 15;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, L, n, n, n, s},
{s, x, h, h, L, n, v, n, s},
{s, n, n, P, L, n, v, n, s},
{s, n, n, n, L, L, L, L, s},
{s, s, s, s, s, s, P, g, s},
{s, s, s, s, s, s, s, s, s},



};}}
