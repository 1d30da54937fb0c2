/*
 * A LevelBase whose constructor fills gold with 6 and level with seven rows of nine MapTile cells.
 */
using UnityEngine;
using static MapTile;
public class PiTrip : LevelBase{
public PiTrip(){
gold = 6;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, n, x, n, n, n, s, s, s},
{s, n, n, P, P, B, P, G, s},
{s, n, n, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
