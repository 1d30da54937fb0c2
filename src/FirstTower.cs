/*
 * Constructor sets gold to 20 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class FirstTower : LevelBase{
public FirstTower(){
gold = 20;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, P, n, n, s, s},
{s, x, n, b, P, n, n, s, s},
{s, n, v, n, P, n, P, s, s},
{s, n, v, n, P, s, P, s, s},
{s, n, n, n, P, s, g, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
