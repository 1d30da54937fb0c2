/*
 * The constructor fills the inherited fields: gold is 43, and level is 7 rows by 9 columns of
 * MapTile, with rows 0, 5 and 6 all s and x at level[1, 1].
 */
using UnityEngine;
using static MapTile;
public class Recycling : LevelBase{
public Recycling(){
gold = 43;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, x, n, n, s, n, L, n, s},
{s, n, o, b, s, n, n, n, s},
{s, e, P, P, P, P, e, n, s},
{s, n, n, n, n, n, n, q, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
