/*
 * A LevelBase whose constructor fills gold with 8 and level with seven rows of nine MapTile cells.
 */
using UnityEngine;
using static MapTile;
public class FatLearning : LevelBase{
public FatLearning(){
gold = 8;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, f, n, n, P, n, s, s, s},
{s, x, n, n, s, n, g, s, s},
{s, n, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
