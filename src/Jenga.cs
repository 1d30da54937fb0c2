/*
 * Constructor sets gold to 26 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class Jenga : LevelBase{
public Jenga(){
gold = 26;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, n, s, s, s},
{s, s, n, h, h, n, s, s, s},
{s, x, n, o, b, n, m, q, s},
{s, s, n, h, h, n, s, s, s},
{s, s, n, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
