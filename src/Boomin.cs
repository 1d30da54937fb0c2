/*
 * Constructor assigns gold 10 and a 7-by-9 MapTile layout whose outer edges are all s tiles.
 */
using UnityEngine;
using static MapTile;
public class Boomin : LevelBase{
public Boomin(){
gold = 10;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, s, s, s, s},
{s, n, n, n, n, s, n, n, s},
{s, n, b, x, n, m, n, g, s},
{s, n, n, n, n, s, n, n, s},
{s, n, n, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
