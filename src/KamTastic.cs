/*
 * Sets gold to 32; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class KamTastic : LevelBase{
public KamTastic(){
gold = 32;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, n, k, n, s, s, s, s, s},
{s, x, n, b, b, P, K, g, s},
{s, n, b, k, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
