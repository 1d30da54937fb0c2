/*
 * Sets gold to 29; the MapTile grid has seven rows of nine, and using static allows bare names.
 */
using UnityEngine;
using static MapTile;
public class DunkingHeads : LevelBase{
public DunkingHeads(){
gold = 29;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, n, n, s, s, s, s},
{s, s, x, n, o, b, P, L, s},
{s, s, n, n, n, n, q, L, s},
{s, s, n, n, n, o, P, L, s},
{s, s, s, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
