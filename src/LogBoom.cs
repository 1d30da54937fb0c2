/*
 * Assigns gold 18 and a 7-row, 9-column MapTile grid with s along every edge.
 */
using UnityEngine;
using static MapTile;
public class LogBoom : LevelBase{
public LogBoom(){
gold = 18;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, n, n, n, s},
{s, n, x, n, s, n, g, n, s},
{s, n, v, n, s, n, n, n, s},
{s, n, v, n, m, n, n, n, s},
{s, n, n, n, b, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
