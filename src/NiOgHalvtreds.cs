/*
 * Sets gold to 59; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class NiOgHalvtreds : LevelBase{
public NiOgHalvtreds(){
gold = 59;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, s, s, g, s},
{s, n, b, n, b, s, s, P, s},
{s, n, n, s, n, s, s, m, s},
{s, n, n, b, n, n, n, P, s},
{s, s, n, n, n, s, x, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
