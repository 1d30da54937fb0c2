/*
 * Constructor sets gold to 25 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class CornerShop : LevelBase{
public CornerShop(){
gold = 25;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, L, n, n, n, s, s, s, s},
{s, b, n, o, b, s, s, s, s},
{s, n, n, n, n, P, n, q, s},
{s, o, n, n, n, s, s, s, s},
{s, L, n, n, x, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
