/*
 * Level whose constructor sets gold to 27 and fills level with a 7-row, 9-column MapTile grid
 * bordered by s.
 */
using UnityEngine;
using static MapTile;
public class AllUpInMyGrill : LevelBase{
public AllUpInMyGrill(){
gold = 27;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, P, g, P, n, s, s},
{s, n, n, P, m, P, n, n, s},
{s, x, n, P, n, P, b, n, s},
{s, n, b, P, n, P, b, n, s},
{s, n, n, P, b, P, n, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
