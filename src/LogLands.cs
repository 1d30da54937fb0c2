/*
 * Sets gold to 12 and level to a 7-by-9 MapTile array framed by s.
 */
using UnityEngine;
using static MapTile;
public class LogLands : LevelBase{
public LogLands(){
gold = 12;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, P, P, P, P, n, g, n, s},
{s, P, P, P, P, n, n, n, s},
{s, n, v, n, P, P, P, P, s},
{s, x, v, n, P, P, P, P, s},
{s, n, n, n, P, P, P, P, s},
{s, s, s, s, s, s, s, s, s},



};}}
