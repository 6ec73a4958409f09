/*
 * Caches string values by key, each read once from advanced options or else the environment; Get
 * returns empty for keys never passed to Add.
 */
using System;
using System.Collections.Generic;

namespace GarlaDor {
    internal class VariablesHelper {
        private readonly SortedList<string, string> cachedVariables = new SortedList<string, string>();

        internal void Add(string key) {
            if (this.cachedVariables.ContainsKey(key))
                return;
            string empty = string.Empty;
            try {
                // A false result falls back to the environment variable, and a missing one is
                // stored as empty.
                if (!GarlaDorSettings.GetAdvancedOption(key, ref empty))
                    empty = Environment.GetEnvironmentVariable(key) ?? string.Empty;
                this.cachedVariables.Add(key, empty);
            } catch (Exception) {
                // A failed lookup still caches the key as empty, so later Add calls skip it.
                this.cachedVariables.Add(key, string.Empty);
            }
        }

        internal string Get(string key) {
            // An uncached key and a cached empty value both give empty; ContainsVariable tells
            // them apart.
            return this.cachedVariables.ContainsKey(key) ? this.cachedVariables[key] : string.Empty;
        }

        internal bool ContainsVariable(string key) {
            return this.cachedVariables.ContainsKey(key);
        }
    }
}
