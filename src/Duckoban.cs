/*
 * Constructor gives gold 24 and a 7-by-9 MapTile layout whose border rows and columns are s.
 */
using UnityEngine;
using static MapTile;
public class Duckoban : LevelBase{
public Duckoban(){
gold = 24;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, n, n, s, s, s},
{s, t, n, n, b, n, s, g, s},
{s, n, s, b, n, n, s, n, s},
{s, n, s, n, n, n, d, m, s},
{s, n, x, n, t, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
