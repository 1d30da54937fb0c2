/*
 * Constructor sets gold to 18 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class Peekabo : LevelBase{
public Peekabo(){
gold = 18;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, P, P, P, e, s, s, s},
{s, x, P, e, n, n, s, s, s},
{s, n, P, s, b, P, g, s, s},
{s, n, P, P, e, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
