/*
 * Constructor sets gold to 33 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class PitPitLava : LevelBase{
public PitPitLava(){
gold = 33;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, n, b, n, s, q, s, s, s},
{s, x, o, n, P, P, L, s, s},
{s, n, b, n, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
