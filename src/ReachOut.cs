/*
 * Sets gold to 12; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class ReachOut : LevelBase{
public ReachOut(){
gold = 12;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, n, s, s, s},
{s, n, h, h, h, n, s, s, s},
{s, n, n, n, n, n, s, s, s},
{s, x, n, P, P, P, s, s, s},
{s, s, s, n, n, n, g, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
