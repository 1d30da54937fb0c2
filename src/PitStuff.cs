/*
 * Sets gold to 10; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class PitStuff : LevelBase{
public PitStuff(){
gold = 10;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, P, P, s, s, s},
{s, x, n, P, B, e, P, s, s},
{s, n, n, P, s, B, P, s, s},
{s, s, s, e, P, s, B, G, s},
{s, s, s, s, P, P, P, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
