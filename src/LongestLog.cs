/*
 * A LevelBase whose constructor fills gold with 34 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class LongestLog : LevelBase{
public LongestLog(){
gold = 34;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, v, n, n, L, L, s, s},
{s, x, v, L, L, L, P, q, s},
{s, n, v, n, L, o, L, s, s},
{s, n, v, L, n, n, P, s, s},
{s, n, n, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
