/*
 * Gold is 17 here; level holds a 7 by 9 MapTile array, the first index picking the row.
 */
using UnityEngine;
using static MapTile;
public class PeekaCheat : LevelBase{
public PeekaCheat(){
gold = 17;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, e, n, s, s, s, s, s},
{s, s, P, b, e, P, s, s, s},
{s, x, P, P, P, P, s, s, s},
{s, n, s, s, e, e, P, g, s},
{s, s, s, s, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
