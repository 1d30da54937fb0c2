/*
 * Constructor sets gold to 11 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class Kamikaze : LevelBase{
public Kamikaze(){
gold = 11;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, s, s, s, s},
{s, n, n, n, n, b, n, g, s},
{s, x, n, k, n, s, s, s, s},
{s, s, n, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
