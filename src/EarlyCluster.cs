/*
 * Sets gold to 29 and level to a 7-row, 9-column MapTile array, with every outer cell s.
 */
using UnityEngine;
using static MapTile;
public class EarlyCluster : LevelBase{
public EarlyCluster(){
gold = 29;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, n, n, n, P, P, g, s},
{s, s, n, n, n, P, P, P, s},
{s, s, n, b, s, P, P, P, s},
{s, x, h, h, n, b, n, n, s},
{s, s, n, n, n, n, n, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
