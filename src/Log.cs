/*
 * The using static MapTile line lets the 7-by-9 grid name members by bare letters; gold is 7.
 */
using UnityEngine;
using static MapTile;
public class Log : LevelBase{
public Log(){
gold = 7;level = new MapTile[,]{

{s, s, s, s, s, s, s, s, s},
{s, s, s, s, x, s, s, s, s},
{s, s, n, h, h, n, n, s, s},
{s, s, n, n, n, n, n, s, s},
{s, s, s, n, s, s, s, s, s},
{s, s, s, g, s, s, s, s, s},
{s, s, s, s, s, s, s, s, s},



};}}
