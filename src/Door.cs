/*
 * Sets the inherited gold to 7 and level to a 7-row, 9-column MapTile grid edged with s.
 */
using UnityEngine;
using static MapTile;
public class Door : LevelBase{
public Door(){
gold = 7;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, n, x, n, s, n, n, n, s},
{s, n, n, n, d, n, g, n, s},
{s, n, t, n, s, n, n, n, s},
{s, n, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
