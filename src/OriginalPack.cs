/*
 * Assigns levels a new 32-entry list of level instances. Compared with FourthPack, it puts
 * PreIslands before PiTurn, leaves out BabyWoodRoll and SokoRoll, and adds HelloPattern and
 * Morekoban, with Packed moved earlier.
 */
using System.Collections.Generic;
using UnityEngine;

public class OriginalPack : LevelPackBase {

    public OriginalPack(){
levels = new List<LevelBase>(){
new Move1(),
new Move2(),
new OyBoulder1(),
new OyBoulder2(),
new Boulders(),
new Pits(),
new Islands(),
new PreIslands(),
new PiTurn(),
new RainbowIslands(),
new Log(),

new WoodYouPlease(),
new LogLands(),
new RainbowLogLands(),

new BobTheBuilder(),
new Pusher(),
new FlashForward(),
new EarlyCluster(),

new Boomin(),
new LogBoom(),
new LogLogBoom(),
new LogRolled(),
new AllUpInMyGrill(),

new HelloPattern(),
new Morekoban(),
new Packed(),

new Door(),
new TheKeys(),
new Journey(),
new Duckoban(),
new tRoll(),
new OpenSesame(),

};}
}
