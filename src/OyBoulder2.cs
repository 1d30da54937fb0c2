/*
 * Sets gold to 6; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class OyBoulder2 : LevelBase{
public OyBoulder2(){
gold = 6;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, g, s, s, s, s},
{s, s, s, s, n, s, s, s, s},
{s, s, n, b, n, b, n, s, s},
{s, s, n, n, b, n, n, s, s},
{s, s, n, n, x, n, n, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
