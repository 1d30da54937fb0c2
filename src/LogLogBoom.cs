/*
 * The constructor gives gold 15 and a 7-row, 9-column MapTile layout whose border cells are all s.
 */
using UnityEngine;
using static MapTile;
public class LogLogBoom : LevelBase{
public LogLogBoom(){
gold = 15;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, s, s, s, s, s},
{s, m, n, n, n, P, s, s, s},
{s, n, h, h, n, P, n, g, s},
{s, n, n, x, n, P, s, s, s},
{s, s, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
