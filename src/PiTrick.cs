/*
 * Sets gold to 7; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class PiTrick : LevelBase{
public PiTrick(){
gold = 7;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, x, n, n, n, s, s, s, s},
{s, s, s, s, P, P, P, s, s},
{s, s, s, s, s, s, G, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
