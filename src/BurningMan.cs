/*
 * A LevelBase whose constructor fills gold with 31 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class BurningMan : LevelBase{
public BurningMan(){
gold = 31;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, P, P, P, P, P, P, s, s},
{s, P, n, n, s, x, P, q, s},
{s, P, s, n, n, n, P, s, s},
{s, P, P, O, P, F, P, L, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
