/*
 * Maps a pair of keys to a value through nested dictionaries, and the two-key check reads them
 * without adding entries.
 */
using System;
using System.Collections.Generic;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>> {

    public new Dictionary<T2, T3> this[T1 key] {
        get
        {
            if (!base.ContainsKey(key))
            {
                // Reading any absent outer key adds an empty inner dictionary, so plain lookups
                // grow the map.
                base.Add(key, new Dictionary<T2, T3>());
            }
            Dictionary<T2, T3> ret;
            base.TryGetValue(key, out ret);
            return ret;
        }
    }

    public Boolean ContainsKey(T1 key1, T2 key2)
    {
        Dictionary<T2, T3> dict;
        base.TryGetValue(key1, out dict);
        if (dict == null)
        {
            return false;
        }
        return dict.ContainsKey(key2);
    }
}
