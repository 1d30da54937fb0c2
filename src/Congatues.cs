/*
 * Gold is 26 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class Congatues : LevelBase{
public Congatues(){
gold = 26;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, x, n, n, s, s, s, s, s},
{s, n, o, n, s, s, s, s, s},
{s, n, o, n, m, m, m, q, s},
{s, n, o, n, s, s, s, s, s},
{s, n, n, n, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
