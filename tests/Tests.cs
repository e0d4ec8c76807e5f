/*
 * Runs the example program's entry point with scripted input lines and checks its printed status
 * lines. The constructor writes known balances and a bitcoin address into the cached GameData and
 * saves them, so each test starts from those values.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Tests
{
    public Tests()
    {
        GameData data = GameData.Get();
        (data.bitcoins, data.ethereum, data.bitcoinCash, data.bitcoinAddress) = (3500000, 29999999, 0, "bc1q");
        data.save();
    }

    private static string Run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // Joined lines end in null after the last one, which ends the program's read loop.
        Console.SetIn(new StringReader(string.Join("\n", lines)));
        typeof(Game).Assembly.EntryPoint.Invoke(null, new object[] { null });
        return output.ToString();
    }

    [Fact]
    public void WalletShowsSavedData()
    {
        Assert.Contains("You have : 0.03500000 | You have : 0.29999999 | You have : 0.00000000 | bc1q", Run());
    }

    [Fact]
    public void WithdrawNeedsTheMinimum()
    {
        Assert.Contains("| Minimal amount for withdraw 0.30000000 tokens |  | panel open", Run("withdraw 1"));
        string done = Run("withdraw 0");
        Assert.Contains("\n0.00000000 | 0.29999999 | 0.00000000 | You have : 0.00000000", done);
        Assert.Contains("| 0.03500000 tokens withdrawed successfully |  | panel open", done);
        Assert.Contains("\"bitcoins\":0,", File.ReadAllText("gamedata.json"));
    }

    [Fact]
    public void AddressesAreSaved()
    {
        Run("address 0 bc1x", "address 1 0xabc", "address 2 qz");
        // Clearing the cached instance makes the next run reload from the file, so the assertion
        // sees only what was saved.
        typeof(GameData).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Assert.Contains("| bc1x | 0xabc | qz |", Run());
    }

    [Fact]
    public void ResultShowsAndHides()
    {
        // Expects scale 0 right after the result, 1 after 5 and after 25 frames in all, then 0
        // after 6 more.
        Assert.Matches(@"1234 satoshi = 0\.00001234\\nwas credited on your account .* scale 0 .*\n.*scale 1 .*\n.*scale 1 .*\n.*scale 0 ", Run("result 1234", "frames 5", "frames 20", "frames 6"));
    }

    [Fact]
    public void BannerShowsAdOnceReady()
    {
        // Adds a second banner on its own object; the expected output has an error line during the
        // first frame, before any ad is set.
        new GameObject().AddComponent<IAS_Handler>();
        Assert.Matches("\nError: .*\n.*none\n.*none\n.*sprite\n$", Run("frames 1", "ad https://example.org", "frames 1"));
    }

    [Fact]
    public void BannerClickLogsAndOpens()
    {
        string link = "https://play.google.com/store/apps/details?id=com.example.other";
        // The log line carries the BundleID with "(main)" and the id taken from the link.
        Assert.Contains("\nIAS Clicks, com.example.game (main), com.example.other, 0\nOpen " + link + "\n", Run("ad " + link, "click"));
        // With no ad set, a click opens the DefaultUrl.
        Assert.Contains("none\nOpen https://example.com\n", Run("click"));
        // A bare "ad" stores an empty link, so the logged label is empty.
        Assert.Matches("\nIAS Clicks, .*, , 0\n[^\n]*\n$", Run("ad", "click"));
    }
}
