/*
 * A LevelBase whose constructor fills gold with 26 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class Pusher : LevelBase{
public Pusher(){
gold = 26;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, P, P, g, s},
{s, n, n, n, n, P, P, s, s},
{s, x, b, v, n, n, b, s, s},
{s, s, n, v, n, n, s, s, s},
{s, s, s, n, n, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
