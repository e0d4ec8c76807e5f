/*
 * On Awake, registers itself as Instance and shows the stored satoshi balances in the three texts
 * as eight-decimal coin amounts.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class Game : MonoBehaviour
{
    public static Game Instance;

    // 0 bitcoins, 1 ethereum, 2 bitcoinCash.
    public Text[] balances;

    private void Awake()
    {
        Instance = this;
        ShowData();
    }

    public string AmountToString(int satoshi)
    {
        // Decimal division, so 3500000 gives 0.03500000, with a dot whatever the culture.
        return (satoshi / 100000000m).ToString("0.00000000", CultureInfo.InvariantCulture);
    }

    public void ShowData()
    {
        GameData data = GameData.Get();
        balances[0].text = AmountToString(data.bitcoins);
        balances[1].text = AmountToString(data.ethereum);
        balances[2].text = AmountToString(data.bitcoinCash);
    }
}
