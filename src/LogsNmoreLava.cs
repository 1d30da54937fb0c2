/*
 * Sets gold to 16; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class LogsNmoreLava : LevelBase{
public LogsNmoreLava(){
gold = 16;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, L, L, L, s, s},
{s, n, h, h, n, n, L, s, s},
{s, x, n, b, P, P, L, g, s},
{s, n, n, n, L, L, L, s, s},
{s, s, n, n, n, n, L, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
