/*
 * A LevelBase whose constructor fills gold with 8 and level with seven rows of nine MapTile cells.
 */
using UnityEngine;
using static MapTile;
public class HelloStatues : LevelBase{
public HelloStatues(){
gold = 8;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, n, n, m, s, s, s, s},
{s, x, n, o, n, n, n, q, s},
{s, s, n, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
