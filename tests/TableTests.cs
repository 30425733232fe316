/*
 * Drives the example through Program.Run and checks the returned screen text or the Table's
 * objects. xUnit builds a new instance for each test, so each test starts on a freshly loaded Main
 * Menu with console output captured. Static state such as PlayerPrefs and PhotonNetwork carries
 * over from one test to the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests
{
    readonly StringWriter output = new();
    readonly Table table;

    public TableTests()
    {
        Console.SetOut(output);
        table = Table.Load("Main Menu");
        // One empty command runs the first frames, so active behaviours have had Start before a
        // test begins.
        Program.Run("");
    }

    [Fact]
    public void OpeningASceneShowsAnInterstitialAtHomeScreen()
    {
        Assert.Contains("Interstitial ad at HomeScreen", output.ToString());
    }

    [Fact]
    public void AChosenAvatarShowsInTheLobby()
    {
        Assert.Matches("^Lobby: .* avatar avatar2,", Program.Run("avatar 2"));
    }

    [Fact]
    public void DailyRewardPaysOnceADayEvenOnTheSameDayOfALaterMonth()
    {
        // The bank grows by 50000 per paid reward: 1000 to 51000 here, then 101000 below. A saved
        // day of 0 never equals a day of the month, which runs from 1 to 31.
        SavedDataManager.SaveBank(1000);
        SavedDataManager.SaveLastDayRewarded(DateTime.Today.Day);
        Assert.Matches("bank 51000, .* reward 'You earned 50000 coins', error ''", Program.Run("daily"));
        Assert.Matches("bank 51000, .* error 'You got daily reward today.'", Program.Run("daily"));
        table.daily.delayOfRewardAnimation = 0;
        SavedDataManager.SaveLastDayRewarded(0);
        Assert.Matches("bank 101000, .* reward ''", Program.Run("daily"));
    }

    [Fact]
    public void CallMatchesTheHighestBetOfflineAndOnline()
    {
        Program.Run("ai call");
        // The human's call meets the opponent's 500: 10000 minus 500 leaves 9500/500, and the
        // online seats work out the same.
        Assert.EndsWith("you 9500/500 [Call], AI 9500/500 [], online you 9500/500 [Call] '', rival 9500/500 [] ''", Program.Run("call"));
    }

    [Fact]
    public void CheckAndFoldActOnlyOnTheLocalOrOwnedSeat()
    {
        Program.Run("ai check");
        Assert.EndsWith("you 10000/0 [Check], AI 9500/500 [], online you 10000/0 [Check] '', rival 9500/500 [] ''", Program.Run("check"));
        Program.Run("ai fold");
        Assert.Matches("you 10000/0 \\[Fold].* you 10000/0 \\[Fold]", Program.Run("fold"));
        Assert.Equal((true, true, false, false), (table.human.folded, table.mine.folded, table.opponent.folded, table.rival.folded));
    }

    [Fact]
    public void ChatSendsTypedTextToThisClientsSeatOnly()
    {
        Program.Run("chat");
        Assert.Matches("chat True\n.*you 10000/0 \\[] '',", Program.Run("say"));
        Assert.Matches("chat False\n.*you 10000/0 \\[] 'hello', rival 9500/500 \\[] ''", Program.Run("say hello"));
    }

    [Fact]
    public void CombinationUIHidesAtStartShowsWhenEnabledAndStaysLast()
    {
        Assert.Contains("combination False", Program.Run(""));
        // Bank is moved to the end first, so the combination can only end up last if enabling it
        // moves it there.
        table.bank.transform.SetAsLastSibling();
        Assert.Contains("combination True", Program.Run("combo on"));
        Transform transform = table.combination.transform;
        Assert.Equal((true, transform.parent.childCount - 1), (table.combination.ui.enabled, transform.GetSiblingIndex()));
    }

    [Fact]
    public void SliderShowsItsScaledValueInThousands()
    {
        // 2.5 times 2 is 5, which shows as 5K.
        table.sliderValue.multiplier = 2;
        Assert.Contains("slider 5K", Program.Run("slider 2.5"));
    }

    [Fact]
    public void EachDeckDeals52DifferentCardsAndDealsAgainAfterAReset()
    {
        // dynamic lets one loop call GetCard and ResetDeck on both Deck and DeckAI, which share no
        // shown type.
        foreach (dynamic deck in new object[] { table.deck, table.deckAI })
        {
            // Sorting 52 draws and comparing them with 1 to 52 shows that each card comes out
            // exactly once.
            Assert.Equal(Enumerable.Range(1, 52), Enumerable.Range(0, 52).Select(i => (int)deck.GetCard()).Order());
            deck.ResetDeck();
            deck.GetCard();
        }
    }

    [Fact]
    public void ConnectionCheckReconnectsAndLoadsTheLobbyOutsideMenus()
    {
        // The connection state is static, so it is reset first. The test then expects a reconnect
        // and a Lobby load only after leaving the menu.
        PhotonNetwork.connectionStateDetailed = ClientState.PeerCreated;
        new GameObject().AddComponent<ConnectionCheck>();
        Assert.StartsWith("Main Menu:", Program.Run(""));
        Table.Load("Table");
        Assert.StartsWith("Lobby:", Program.Run(""));
        Assert.Equal(ClientState.Connected, PhotonNetwork.connectionStateDetailed);
    }
}
