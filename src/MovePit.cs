/*
 * A LevelBase whose constructor fills gold with 9 and level with seven rows of nine MapTile cells.
 */
using UnityEngine;
using static MapTile;
public class MovePit : LevelBase{
public MovePit(){
gold = 9;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, n, n, b, P, n, s, s, s},
{s, x, n, n, s, P, s, s, s},
{s, n, n, n, s, B, P, G, s},
{s, s, n, n, s, P, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
