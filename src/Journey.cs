/*
 * Sets gold to 18 and builds a 7-by-9 MapTile grid whose outer ring is s.
 */
using UnityEngine;
using static MapTile;
public class Journey : LevelBase{
public Journey(){
gold = 18;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, t, n, s, g, s, s, s},
{s, n, b, n, s, n, s, s, s},
{s, x, n, n, s, d, s, s, s},
{s, n, t, n, n, P, P, P, s},
{s, n, n, n, n, P, P, P, s},
{s, s, s, s, s, s, s, s, s},



};}}
