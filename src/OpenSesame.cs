/*
 * A LevelBase whose constructor fills gold with 30 and level with seven rows of nine MapTile
 * cells.
 */
using UnityEngine;
using static MapTile;
public class OpenSesame : LevelBase{
public OpenSesame(){
gold = 30;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, n, T, T, n, s, s, g, s},
{s, n, n, b, n, s, s, n, s},
{s, x, h, h, t, n, d, D, s},
{s, n, n, n, b, s, s, s, s},
{s, t, n, n, n, n, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
