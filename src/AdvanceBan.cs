/*
 * Constructor sets gold to 70 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class AdvanceBan : LevelBase{
public AdvanceBan(){
gold = 70;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, o, n, n, s, n, n, q, s},
{s, m, s, n, d, n, s, s, s},
{s, n, k, n, o, n, o, L, s},
{s, n, b, s, n, n, n, n, s},
{s, x, n, T, n, n, n, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
