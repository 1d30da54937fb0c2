/*
 * Sets gold to 18; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class FlaskePun : LevelBase{
public FlaskePun(){
gold = 18;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, g, s, s, s, s},
{s, s, s, s, d, s, s, s, s},
{s, s, x, n, n, n, n, s, s},
{s, s, P, T, B, P, e, s, s},
{s, T, B, P, B, T, P, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
