/*
 * Fills levels with 32 new level instances in the order written, matching FivePack entry for
 * entry. Each pack builds its own objects, so the two packs share no level instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class FourthPack : LevelPackBase {

    public FourthPack(){
levels = new List<LevelBase>(){
new Move1(),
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
new Journey(),
new Duckoban(),
new tRoll(),
new SokoRoll(),

new OpenSesame(),

new Packed(),
};}
}
