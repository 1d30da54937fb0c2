/*
 * A LevelBase whose constructor fills gold with 16 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class FlinkenDikke : LevelBase{
public FlinkenDikke(){
gold = 16;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, n, s, s, s},
{s, s, f, n, n, n, s, s, s},
{s, n, n, n, n, P, P, g, s},
{s, x, n, b, n, n, s, s, s},
{s, n, n, s, s, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
