/*
 * A LevelBase whose constructor fills gold with 23 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class Packed : LevelBase{
public Packed(){
gold = 23;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, s, s, s, s},
{s, n, b, b, b, s, s, g, s},
{s, x, b, n, n, B, P, P, s},
{s, n, b, b, b, s, s, s, s},
{s, s, n, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
