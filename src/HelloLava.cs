/*
 * Sets gold to 8; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class HelloLava : LevelBase{
public HelloLava(){
gold = 8;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, n, n, n, s, s, s},
{s, x, n, n, n, b, n, g, s},
{s, s, L, L, L, L, L, s, s},
{s, s, s, L, L, L, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
