/*
 * Gold is 30 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class JadeMining : LevelBase{
public JadeMining(){
gold = 30;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, n, o, n, M, n, s, s, s},
{s, x, n, b, n, n, M, q, s},
{s, n, n, n, s, n, s, s, s},
{s, n, o, n, m, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
