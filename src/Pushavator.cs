/*
 * Sets gold to 7; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class Pushavator : LevelBase{
public Pushavator(){
gold = 7;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, g, P, e, n, s, s, s, s},
{s, s, s, B, e, s, s, s, s},
{s, s, x, P, P, n, n, s, s},
{s, s, n, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
