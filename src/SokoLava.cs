/*
 * The constructor sets gold to 28 and level to 7 rows of 9 MapTile values, bordered with s, with x
 * at level[3, 1].
 */
using UnityEngine;
using static MapTile;
public class SokoLava : LevelBase{
public SokoLava(){
gold = 28;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, b, n, n, L, s, s, s},
{s, n, n, b, b, n, L, s, s},
{s, x, n, n, n, P, P, g, s},
{s, n, b, L, n, n, L, s, s},
{s, s, n, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
