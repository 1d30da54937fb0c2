/*
 * Assigns gold 31 and a 7-by-9 MapTile layout, with s in every outer cell.
 */
using UnityEngine;
using static MapTile;
public class Morekoban : LevelBase{
public Morekoban(){
gold = 31;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, P, P, n, s, s},
{s, n, x, b, P, P, n, s, s},
{s, n, v, b, s, P, P, s, s},
{s, n, v, n, s, n, n, n, s},
{s, n, n, n, s, n, g, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
