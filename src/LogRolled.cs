/*
 * Sets gold to 23 and builds a 7-by-9 MapTile grid edged with s.
 */
using UnityEngine;
using static MapTile;
public class LogRolled : LevelBase{
public LogRolled(){
gold = 23;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, n, P, P, n, s},
{s, n, v, n, m, P, P, n, s},
{s, n, v, n, n, P, P, g, s},
{s, n, v, n, n, P, P, n, s},
{s, n, x, n, n, P, P, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
