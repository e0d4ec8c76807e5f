/*
 * Holds balances and addresses, loaded once from gamedata.json in the persistent data folder, or
 * starting at zero with null addresses when that file is absent; save writes the shared copy back
 * as JSON.
 */
using System.IO;
using UnityEngine;

// Balances in satoshi, and payout addresses.
public class GameData
{
    public int bitcoins;
    public int ethereum;
    public int bitcoinCash;
    public string bitcoinAddress;
    public string ethereumAddress;
    public string bitcoinCashAddress;

    private static GameData instance;

    private static string FilePath => Path.Combine(Application.persistentDataPath, "gamedata.json");

    public static GameData Get() => instance ??= File.Exists(FilePath) ? JsonUtility.FromJson<GameData>(File.ReadAllText(FilePath)) : new GameData();

    public void save()
    {
        File.WriteAllText(FilePath, JsonUtility.ToJson(this));
    }
}
