/*
 * Level data only: gold is 7 and level is a 7-by-9 MapTile array framed by s.
 */
using UnityEngine;
using static MapTile;
public class Boulders : LevelBase{
public Boulders(){
gold = 7;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, n, n, n, s, s, s},
{s, s, n, n, n, b, n, s, s},
{s, n, x, n, n, b, n, g, s},
{s, s, n, n, n, b, n, s, s},
{s, s, s, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
