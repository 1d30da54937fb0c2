/*
 * Assigns gold 33 and a 7-by-9 MapTile grid, surrounded on all four sides by s.
 */
using UnityEngine;
using static MapTile;
public class FlashForward : LevelBase{
public FlashForward(){
gold = 33;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, s, n, g, s},
{s, n, n, v, s, s, P, P, s},
{s, n, x, v, n, n, P, P, s},
{s, n, n, b, n, n, P, P, s},
{s, n, n, b, n, n, P, P, s},
{s, s, s, s, s, s, s, s, s},



};}}
