/*
 * Constructor sets gold to 17 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class BoomInDaPit : LevelBase{
public BoomInDaPit(){
gold = 17;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, s, s, s, s},
{s, n, k, n, n, s, s, s, s},
{s, x, n, m, b, M, g, s, s},
{s, n, n, b, n, n, s, s, s},
{s, n, n, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
