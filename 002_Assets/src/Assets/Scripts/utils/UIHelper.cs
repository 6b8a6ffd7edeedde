/*
 * Builds a name-to-transform map of every descendant of a transform, depth first, without the root
 * itself. A child is added before its own children, so when names repeat, the first one met in
 * that order is kept and later ones are skipped.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;


public class UIHelper {

    public static Dictionary<string, Transform> GetNameTs(Transform ts) {
        Dictionary<string, Transform> nameTs = new Dictionary<string, Transform>();
        for (int i = 0; i < ts.childCount; i++) {
            string key = ts.GetChild(i).name;
            if (!nameTs.ContainsKey(key))
                nameTs.Add(key, ts.GetChild(i));
            GetNameTs(ts.GetChild(i), ref nameTs);
        }
        return nameTs;
    }

    private static void GetNameTs(Transform ts, ref Dictionary<string, Transform> _nameTs) {
        for (int i = 0; i < ts.childCount; i++) {
            string key = ts.GetChild(i).name;
            if (!_nameTs.ContainsKey(key))
                _nameTs.Add(key, ts.GetChild(i));
            GetNameTs(ts.GetChild(i), ref _nameTs);
        }
    }
}
