/*
 * Constructor sets gold to 5 and level to a seven-row, nine-column MapTile grid, first index the
 * row.
 */
using UnityEngine;
using static MapTile;
public class OyBoulder1 : LevelBase{
public OyBoulder1(){
gold = 5;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, n, s, s, s, s, s},
{s, s, s, b, n, n, g, s, s},
{s, s, s, n, s, s, s, s, s},
{s, s, s, x, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
