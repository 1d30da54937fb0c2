/*
 * The constructor sets gold to 21 and level to a 7-by-9 MapTile grid ringed by s; row 4 is L
 * between its edges, and x is at level[2, 1].
 */
using UnityEngine;
using static MapTile;
public class Verticality : LevelBase{
public Verticality(){
gold = 21;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, s, n, n, n, n, s},
{s, x, v, n, n, s, n, n, s},
{s, n, v, n, b, n, P, n, s},
{s, L, L, L, L, L, L, L, s},
{s, s, s, g, n, n, n, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
