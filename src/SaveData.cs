/*
 * Wraps PlayerPrefs with typed getters and setters, storing booleans as ints 1 and 0 and lists as
 * JSON inside ListData. A missing key gives back the default passed in, and Save writes all
 * changes to disk.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// セーブデータ. Kept through PlayerPrefs; a missing key gives the default passed in.
/// </summary>
public static class SaveData
{
    /// <summary>JsonUtility takes a class, not a bare list, so lists are wrapped.</summary>
    [System.Serializable]
    class ListData<T>
    {
        public List<T> list;
    }

    public static int GetInt(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    public static bool GetBool(string key, bool defaultValue)
    {
        // Any stored int other than 1 reads as false, and a missing key returns defaultValue,
        // since true maps to 1.
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    public static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    public static string GetString(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(key, defaultValue);
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    public static List<T> GetList<T>(string key, List<T> defaultValue)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }
        // Each call parses a fresh list, so a caller that changes it must SetList it back. When
        // the key is missing, the default list itself is returned.
        return JsonUtility.FromJson<ListData<T>>(PlayerPrefs.GetString(key)).list;
    }

    public static void SetList<T>(string key, List<T> value)
    {
        PlayerPrefs.SetString(key, JsonUtility.ToJson(new ListData<T> { list = value }));
    }

    public static void Remove(string key)
    {
        PlayerPrefs.DeleteKey(key);
    }

    public static void Save()
    {
        PlayerPrefs.Save();
    }
}
