/*
 * A LevelBase whose constructor fills gold with 17 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class KonTiki : LevelBase{
public KonTiki(){
gold = 17;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, h, h, P, P, n, m, s},
{s, x, n, o, P, P, n, n, s},
{s, n, n, n, P, P, n, q, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
