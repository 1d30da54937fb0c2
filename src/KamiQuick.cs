/*
 * Gold is 18 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class KamiQuick : LevelBase{
public KamiQuick(){
gold = 18;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, n, b, n, s, s, s, s, s},
{s, n, P, n, b, b, P, g, s},
{s, n, k, n, s, s, s, s, s},
{s, x, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
