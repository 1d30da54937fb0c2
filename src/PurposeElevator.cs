/*
 * Constructor sets gold to 12 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class PurposeElevator : LevelBase{
public PurposeElevator(){
gold = 12;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, P, P, P, s, s, s},
{s, x, n, P, e, B, s, s, s},
{s, n, n, n, n, e, t, s, s},
{s, n, n, n, n, t, d, g, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
