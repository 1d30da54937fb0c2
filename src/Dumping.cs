/*
 * Constructor sets gold to 22 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class Dumping : LevelBase{
public Dumping(){
gold = 22;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, n, s, s, s},
{s, s, n, o, b, b, n, s, s},
{s, x, n, L, L, L, n, q, s},
{s, s, n, b, o, b, n, s, s},
{s, s, s, n, n, n, n, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
