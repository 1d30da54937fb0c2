/*
 * Creates a 32-entry levels list that opens with six entries, one of them Recycling, which TriPack
 * also lists. It then follows FourthPack's order from Move2 through TheKeys and ends with a
 * second, separate Move2 instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestPack : LevelPackBase {

    public TestPack(){
levels = new List<LevelBase>(){
new AssetTest(),
new FattyVap(),
new FatLearning(),
new Recycling(),
new ReachOut(),
new PiTrick(),
new Move2(),
new OyBoulder1(),
new OyBoulder2(),
new Boulders(),
new Pits(),
new Islands(),
new PiTurn(),
new PreIslands(),
new RainbowIslands(),
new Log(),
new WoodYouPlease(),
new LogLands(),
new RainbowLogLands(),

new BobTheBuilder(),
new Pusher(),
new FlashForward(),
new EarlyCluster(),

new BabyWoodRoll(),

new Boomin(),
new LogBoom(),
new LogLogBoom(),
new LogRolled(),
new AllUpInMyGrill(),
new Door(),
new TheKeys(),
new Move2(),
};}
}
