/*
 * Shows three stored token balances and payout addresses from GameData, and handles withdrawals
 * and address edits. Withdraw checks the chosen balance against a per-token minimum. If the
 * balance is high enough, it zeroes that balance, saves, and refreshes this panel and the game
 * display; otherwise it reports the minimum. Either way the result panel opens. Address edits are
 * saved at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class WalletPanel : MonoBehaviour
{
    public GameObject withdrawPanel;

    public Text resultText;

    public Text[] amounts;

    public InputField[] addresses;

    private GameData data;

    /// <summary>
    /// Indexed like amounts and addresses: 0 bitcoins, 1 ethereum, 2 bitcoinCash.
    /// </summary>
    private int[] minimalWithdraw = new int[] { 3500000, 30000000, 35000000 };

    private void Awake()
    {
        data = GameData.Get();
        addresses[0].text = data.bitcoinAddress;
        addresses[1].text = data.ethereumAddress;
        addresses[2].text = data.bitcoinCashAddress;
        ShowAmounts();
    }

    private void ShowAmounts()
    {
        amounts[0].text = "You have : " + Game.Instance.AmountToString(data.bitcoins);
        amounts[1].text = "You have : " + Game.Instance.AmountToString(data.ethereum);
        amounts[2].text = "You have : " + Game.Instance.AmountToString(data.bitcoinCash);
    }

    private void OnEnable()
    {
        ShowAmounts();
    }

    public void Withdraw(int id)
    {
        // id must be 0–2. For example, with bitcoins 4000000, 4000000 >= 3500000, so the
        // withdrawal succeeds.
        int[] balances = new int[] { data.bitcoins, data.ethereum, data.bitcoinCash };
        if (balances[id] >= minimalWithdraw[id])
        {
            resultText.text = Game.Instance.AmountToString(balances[id]) + " tokens withdrawed successfully";
            if (id == 0)
            {
                data.bitcoins = 0;
            } else if(id == 1)
            {
                data.ethereum = 0;
            } else if (id == 2)
            {
                data.bitcoinCash = 0;
            }
            data.save();
            ShowAmounts();
            Game.Instance.ShowData();
        }
        else
        {
            resultText.text = "Minimal amount for withdraw " + Game.Instance.AmountToString(minimalWithdraw[id]) + " tokens";
        }
        withdrawPanel.SetActive(true);
    }

    public void EndInputBitcoin(string value)
    {
        data.bitcoinAddress = value;
        data.save();
    }

    public void EndInputEthereum(string value)
    {
        data.ethereumAddress = value;
        data.save();
    }

    public void EndInputBitcoinCash(string value)
    {
        data.bitcoinCashAddress = value;
        data.save();
    }
}
