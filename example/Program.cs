// The start: plays the engine, turning typed lines into taps, typing and served ads.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

IAS_Manager.Instance = new IAS_Manager { BundleID = "com.example.game" };
// Wired while inactive, as the engine fills fields before Awake.
GameObject scene = new GameObject { active = false };
// Every component goes on the one scene object; Three makes the three-slot arrays.
T Add<T>() where T : MonoBehaviour, new() => scene.AddComponent<T>();
T[] Three<T>() where T : MonoBehaviour, new() => new[] { Add<T>(), Add<T>(), Add<T>() };
Game game = Add<Game>();
game.balances = Three<Text>();
WalletPanel wallet = Add<WalletPanel>();
wallet.amounts = Three<Text>();
wallet.addresses = Three<InputField>();
wallet.resultText = Add<Text>();
wallet.withdrawPanel = new GameObject { active = false };
ResultScreen screen = Add<ResultScreen>();
screen.rectTransform = Add<RectTransform>();
screen.result = Add<Text>();
IAS_Handler banner = Add<IAS_Handler>();
Add<Image>();
banner.DefaultUrl = "https://example.com";
// Awakes and then enables the components in the order they were added, so Game reads its balance
// texts only after they are wired.
scene.SetActive(true);
Action<string>[] ends = { wallet.EndInputBitcoin, wallet.EndInputEthereum, wallet.EndInputBitcoinCash };
// Starts with an empty line so that one status line prints before any input; the loop stops when
// input ends.
for (string line = ""; line != null; line = Console.ReadLine())
{
    // At most three parts: "address 0 bc1x" gives address, 0 and bc1x.
    string[] words = line.Split(' ', 3);
    // A missing or non-numeric second word leaves n at 0.
    int.TryParse(words.ElementAtOrDefault(1), out int n);
    switch (words[0])
    {
        case "ad":
            // Substring(2) drops "ad" and Trim the space, so a bare "ad" stores an empty link as
            // main ad 0.
            IAS_Manager.Instance.ads[(false, 0)] = (new Texture2D(), line.Substring(2).Trim());
            IAS_Manager.Instance.Main_IASReady = true;
            break;
        case "click": banner.OnPointerClick(new PointerEventData()); break;
        case "result": screen.ShowResult(n); break;
        case "withdraw": wallet.Withdraw(n); break;
        case "address": ends[n](wallet.addresses[n].text = words[2]); break;
        // Each frame advances 0.1 s, so "frames 5" runs half a second.
        case "frames": for (; n > 0; n--) Engine.Frame(0.1f); break;
    }
    // Lists every Text, InputFields included, with CRLF written as backslash-n so each status
    // stays on one line.
    Console.WriteLine(string.Join(" | ", scene.components.OfType<Text>().Select(t => t.text)).Replace("\r\n", "\\n")
        + $" | panel {(wallet.withdrawPanel.active ? "open" : "shut")} | scale {screen.rectTransform.localScale.x} | banner {(banner.SelfImage?.sprite != null ? "sprite" : "none")}");
}
