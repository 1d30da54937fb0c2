/*
 * A LevelBase whose constructor fills gold with 14 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class DoubleVator : LevelBase{
public DoubleVator(){
gold = 14;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, s, e, n, s, s},
{s, n, P, P, P, P, e, s, s},
{s, x, P, B, n, P, P, g, s},
{s, n, n, P, P, P, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
