/*
 * Sets gold to 7; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class AssetTest : LevelBase{
public AssetTest(){
gold = 7;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, b, h, h, s, f, s, k, s},
{s, v, n, n, s, s, s, m, s},
{s, v, x, o, t, d, n, q, s},
{s, e, P, L, n, s, B, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
