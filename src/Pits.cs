/*
 * A LevelBase whose constructor fills gold with 11 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class Pits : LevelBase{
public Pits(){
gold = 11;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, P, n, n, P, s, s},
{s, x, b, P, n, b, P, s, s},
{s, n, n, P, n, n, P, g, s},
{s, n, n, P, n, n, P, s, s},
{s, n, n, P, n, n, P, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
