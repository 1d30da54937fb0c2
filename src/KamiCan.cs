/*
 * A LevelBase whose constructor fills gold with 34 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class KamiCan : LevelBase{
public KamiCan(){
gold = 34;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, g, b, b, e, n, n, n, s},
{s, s, s, s, K, s, n, n, s},
{s, s, s, s, P, e, n, n, s},
{s, s, s, s, K, s, n, n, s},
{s, s, s, s, P, n, n, x, s},
{s, s, s, s, s, s, s, s, s},



};}}
