/*
 * A LevelBase whose constructor fills gold with 19 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class BabyWoodRoll : LevelBase{
public BabyWoodRoll(){
gold = 19;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, P, n, s, s, s},
{s, n, h, h, n, n, s, s, s},
{s, x, n, P, n, P, n, s, s},
{s, n, n, n, n, P, s, s, s},
{s, s, s, n, P, P, g, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
