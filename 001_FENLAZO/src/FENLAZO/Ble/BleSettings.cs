/*
 * Stores a PIN per BLE device in MAUI Preferences, using the key prefix plus the lowercased device
 * Guid, where an empty or missing PIN means not bonded. Save and Remove also keep a
 * comma-separated index of stored keys under BLE_ALL_KEYS. BondList reads that index back into
 * device Guids.
 */
using Microsoft.Maui.Storage;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENLAZO.Ble
{
    public interface IBleSettings
    {
        bool IsBonded(Guid deviceId);
        string GetPin(Guid deviceId);
        void SetPin(Guid deviceId, string pin);
        List<Guid> BondList();
    }

    public class BleSettings : IBleSettings
    {
        private static readonly string BLE_KEY_PREFIX = "BLE-BONDEN-";
        private static readonly string BLE_ALL_KEYS = "BLE-ALL-KEYS";

        public BleSettings()
        {
            Preferences.Default.Set("init", "true");
        }

        public bool IsBonded(Guid deviceId)
        {
            return !string.IsNullOrEmpty(GetPin(deviceId));
        }

        public void SetPin(Guid deviceId, string pin)
        {
            // A null or empty PIN deletes both the entry and its index entry, so IsBonded then
            // returns false.
            if (string.IsNullOrEmpty(pin)) Remove(Key(deviceId));
            else Save(Key(deviceId), pin);
        }

        public string GetPin(Guid deviceId)
        {
            // A missing key yields an empty string, which IsBonded reads as not bonded.
            return Preferences.Default.Get(Key(deviceId), string.Empty);
        }

        static private string Key(Guid deviceId)
        {
            // The key is "BLE-BONDEN-" followed by the 36-character hyphenated Guid in lower case,
            // so GetPin and SetPin agree regardless of casing.
            return BLE_KEY_PREFIX + deviceId.ToString().ToLower();
        }

        public static void Save(string key, string value)
        {
            Preferences.Default.Set(key, value);

            var keys = GetAllKeys();
            // Only a new key rewrites the index, and saving an existing PIN again only updates its
            // value.
            if (!keys.Contains(key))
            {
                keys.Add(key);
                SaveKeyList(keys);
            }
        }

        public static void Remove(string key)
        {
            Preferences.Default.Remove(key);

            var keys = GetAllKeys();
            // List.Remove returns false when the key was never indexed, which skips the rewrite.
            if (keys.Remove(key))
            {
                SaveKeyList(keys);
            }
        }

        private static void SaveKeyList(List<string> keys)
        {
            var str = string.Join(",", keys.Distinct());
            Preferences.Default.Set(BLE_ALL_KEYS, str);
        }

        public static List<string> GetAllKeys()
        {
            var keyString = Preferences.Default.Get(BLE_ALL_KEYS, "");
            // RemoveEmptyEntries makes a missing or empty index produce an empty list instead of
            // one blank entry.
            return keyString.Split(',', StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        public List<Guid> BondList()
        {
            var keys = new List<Guid>();

            foreach (var k in GetAllKeys())
            {
                // Strips the prefix to recover the Guid text, and a key without the prefix is
                // parsed as it stands.
                var id = k.StartsWith(BLE_KEY_PREFIX) ? k.Substring(BLE_KEY_PREFIX.Length) : k;
                keys.Add(Guid.Parse(id));
            }

            return keys;
        }
    }
}
