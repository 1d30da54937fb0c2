/*
 * Constructor gives gold 15 and a 7-by-9 MapTile layout bordered on every side by s.
 */
using UnityEngine;
using static MapTile;
public class Islands : LevelBase{
public Islands(){
gold = 15;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, x, n, n, s, n, n, n, s},
{s, n, b, b, s, n, n, n, s},
{s, P, n, n, s, n, g, n, s},
{s, P, P, n, P, n, n, n, s},
{s, P, P, P, P, n, n, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
