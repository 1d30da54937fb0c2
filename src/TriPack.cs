/*
 * Sets levels to a new 32-entry list of level instances in the order of the constructor calls.
 * Recycling is the only one of them that appears in another pack here, namely TestPack.
 */
using System.Collections.Generic;
using UnityEngine;

public class TriPack : LevelPackBase {

    public TriPack(){
levels = new List<LevelBase>(){
new HelloStatues(),
new OscarSeason(),
new UnderWorld(),
new KonTiki(),
new Shmolmec(),
new SkovsHoved(),
new RoadsOfCarnage(),
new GoodbyeLenin(),
new StatPack(),
new Congatues(),
new JadeMining(),
new Jenga(),

new HelloLava(),
new Dumping(),

new LogsNlava(),
new BurningLog(),
new LogsNmoreLava(),
new SokoLava(),
new DunkingHeads(),
new CornerShop(),
new Verticality(),
new TroubledWaters(),
new SwissLog(),
new ThePitIsMadsOfLava(),

new GodeFrynse(),
new DoubleDoors(),
new LongestLog(),
new PitPitLava(),
new BurningMan(),
new Recycling(),
new DraBoom(),
new AdvanceBan(),
};}
}
