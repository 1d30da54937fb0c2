/*
 * Gold is 26 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class GodeFrynse : LevelBase{
public GodeFrynse(){
gold = 26;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},
{s, q, n, s, n, n, n, n, s},
{s, n, n, L, o, v, n, n, s},
{s, n, n, P, n, v, n, x, s},
{s, n, o, L, n, b, n, n, s},
{s, s, s, s, s, s, s, s, s},



};}}
