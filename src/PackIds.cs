/*
 * Maps a level pack object to its short pack id by looking up its exact runtime type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class PackIds {
    private static readonly Dictionary<Type, string> idDic =
        new Dictionary<Type, string> {
            {typeof(OriginalPack), "ori"},
            {typeof(SecondPack), "sec"},
            {typeof(TriPack), "tri"},		
            {typeof(FourthPack), "fur"},		
            {typeof(FivePack), "fiv"},		
            {typeof(TestPack), "tst"}		
        };

    public static string GetIdFromLevelPack(LevelPackBase lvlPack) {
        string packId = string.Empty;
        Type type = lvlPack.GetType();

        // Only the listed classes match, not their subclasses. Any other type returns an empty
        // string.
        if (idDic.ContainsKey(type)) {
            packId = idDic[type];
        }

        return packId;
    }
}
