/*
 * Constructor sets gold to 11 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class MovinOnUp : LevelBase{
public MovinOnUp(){
gold = 11;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, s, P, s, s, s, s},
{s, x, n, P, B, e, n, n, s},
{s, n, n, P, P, s, n, n, s},
{s, s, s, s, s, P, P, s, s},
{s, s, s, s, s, s, e, g, s},
{s, s, s, s, s, s, s, s, s},



};}}
