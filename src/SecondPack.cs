/*
 * Builds a separate 32-entry levels list, mostly from classes that no other pack here lists.
 * BabyWoodRoll and SokoRoll also appear in FivePack and FourthPack, but this pack constructs its
 * own instances of them.
 */
using System.Collections.Generic;
using UnityEngine;

public class SecondPack : LevelPackBase {

    public SecondPack(){
levels = new List<LevelBase>(){
new PiTrip(),
new MovePit(),
new MovePitMore(),
new SimpleVator(),
    new Pushavator(),

new MovinOnUp(),
new PurposeElevator(),
new PitStuff(),
new aDifferentDoor(),

new LogUp(),
new LotsALogs(),
new Peekabo(),
new Relevator(),
new WobblyWays(),
new FlaskePun(),

new PeekaCheat(),
new DoubleVator(),

new Kamikaze(),

new Kamikaze2(),
    new KamiQuick(),

new BoomInDaPit(),
new BabyWoodRoll(),
new FirstTower(),
new FlinkenDikke(),
new SokoRoll(),

new KamTastic(),
new VictoryBox(),
new SomePun(),
new NiOgHalvtreds(),
new BoomBoomBoom(),
new ThreeWayPit(),
new KamiCan(),
};}
}
