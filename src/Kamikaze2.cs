/*
 * Sets gold to 17; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class Kamikaze2 : LevelBase{
public Kamikaze2(){
gold = 17;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, g, s, s, s, s},
{s, s, s, s, b, s, s, s, s},
{s, s, s, s, P, s, s, s, s},
{s, n, n, b, n, k, n, s, s},
{s, x, n, n, n, n, n, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
