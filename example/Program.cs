// The start: does Unity's part, building the scene, running frames and handing on commands.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Table
{
    public static Table current;
    /// <summary>
    /// Initialized before the constructor body runs, so every Add call can parent to it.
    /// </summary>
    public Transform canvas = new GameObject().transform;
    public AvatarManager avatars;
    public Image display;
    public Text bank;
    public DailyReward daily;
    public DisplaySliderValue sliderValue;
    public CardCombinationUI combination;
    public ChatManager chat;
    public Deck deck;
    public DeckAI deckAI;
    public PlayerAI human;
    public PlayerAI opponent;
    public Player mine;
    public Player rival;
    public CallButton call;
    public CheckButton check;
    public FoldButton fold;
    public CallButton aiCall;
    public CheckButton aiCheck;
    public FoldButton aiFold;

    /// <summary>
    /// Runs before Table is first used, which is the Load call in Main and in the tests, so the
    /// handler exists before the first sceneLoaded.
    /// </summary>
    static Table()
    {
        SceneManager.sceneLoaded += scene => current = new Table();
    }

    public static Table Load(string scene)
    {
        // This engine raises sceneLoaded inside LoadScene, so current already holds the new
        // scene's Table.
        SceneManager.LoadScene(scene);
        return current;
    }

    public Table()
    {
        Add<AdManager>();
        avatars = Add<AvatarManager>();
        avatars.avatars = Enumerable.Range(0, 3).Select(i => new Sprite { name = "avatar" + i }).ToArray();
        display = Add<Image>();
        display.gameObject.tag = "Avatar Display";
        bank = Add<Text>();
        bank.gameObject.AddComponent<BankDisplay>();
        daily = Add<DailyReward>();
        daily.rewardText = Add<Text>();
        daily.rewardGO = daily.rewardText.gameObject;
        daily.rewardGO.SetActive(false);
        daily.errorUI = Add<Text>();
        // The slider display shares its GameObject with a Text, which Screen reads through
        // GetComponent<Text>.
        sliderValue = Add<Text>().gameObject.AddComponent<DisplaySliderValue>();
        sliderValue.slider = Add<Slider>();
        combination = Add<CardCombinationUI>();
        combination.image = Add<Image>();
        combination.ui = Add<Text>();
        chat = Add<ChatManager>();
        chat.chatInputField = new GameObject().AddComponent<InputField>();
        chat.chatPanelGO = chat.chatInputField.gameObject;
        chat.chatPanelGO.transform.SetParent(new GameObject().transform);
        chat.chatPanelGO.SetActive(false);
        deck = Add<PhotonView>().gameObject.AddComponent<Deck>();
        deckAI = Add<DeckAI>();
        human = Add<PlayerAI>();
        human.isLocal = true;
        // Each side holds 10000 and the opponent already has 500 in, so a call costs 500 and
        // leaves 9500/500.
        human.chips = 10000;
        human.actionText = Add<Text>();
        opponent = Add<PlayerAI>();
        opponent.chips = 9500;
        opponent.bet = 500;
        opponent.actionText = Add<Text>();
        mine = Add<PhotonView>().gameObject.AddComponent<Player>();
        // Only mine is owned by this client; rival's isMine stays false.
        mine.GetComponent<PhotonView>().isMine = true;
        mine.chips = 10000;
        mine.actionText = Add<Text>();
        mine.chatText = Add<Text>();
        rival = Add<PhotonView>().gameObject.AddComponent<Player>();
        rival.chips = 9500;
        rival.bet = 500;
        rival.actionText = Add<Text>();
        rival.chatText = Add<Text>();
        call = Add<CallButton>();
        check = Add<CheckButton>();
        fold = Add<FoldButton>();
        aiCall = Add<CallButton>();
        aiCheck = Add<CheckButton>();
        aiFold = Add<FoldButton>();
        // Only these three buttons are marked AI, and commands prefixed with ai reach them.
        aiCall.AI = aiCheck.AI = aiFold.AI = true;
    }

    /// <summary>
    /// Each component gets a GameObject of its own, parented under canvas.
    /// </summary>
    T Add<T>() where T : Component, new()
    {
        T component = new GameObject().AddComponent<T>();
        component.transform.SetParent(canvas);
        return component;
    }

    public void Command(string line)
    {
        // The line splits into at most two parts: "say hello there" gives "say" and "hello there".
        // A line with no space leaves an empty argument.
        string[] words = line.Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        // After the ai prefix the argument names the command, so "ai call" picks aiCall.Call. A
        // line like "ai avatar 2" matches no arm and does nothing.
        bool ai = words[0] == "ai";
        // The lambdas read argument only when they run, so avatar or slider with a missing or
        // non-numeric number throws at command(). Unknown words and the empty line do nothing, and
        // combo with anything but "on" disables the UI.
        Action command = (ai ? argument : words[0]) switch
        {
            "avatar" => () => avatars.SelectAvatar(int.Parse(argument)),
            "daily" => daily.GetDailyReward,
            "slider" => () => sliderValue.slider.value = float.Parse(argument),
            "combo" => argument == "on" ? combination.EnableUI : combination.DisableUI,
            "chat" => chat.EnableChatPanel,
            "close" => chat.DisableChatPanel,
            "say" => () =>
            {
                chat.chatInputField.text = argument;
                chat.SendMessage();
            },
            "call" => ai ? aiCall.Call : call.Call,
            "check" => ai ? aiCheck.Check : check.Check,
            "fold" => ai ? aiFold.Fold : fold.Fold,
            "card" => () => Console.WriteLine("Card " + (ai ? deckAI.GetCard() : deck.GetCard())),
            "reset" => ai ? deckAI.ResetDeck : deck.ResetDeck,
            _ => () => { },
        };
        command();
    }

    public string Screen()
    {
        // The reward text shows only while its object is active, and a missing sprite prints as
        // nothing. Each seat prints as chips/bet [action], and online seats also print their chat
        // text.
        return $"{Application.loadedLevelName}: bank {bank.text}, avatar {display.sprite?.name}, slider {sliderValue.GetComponent<Text>().text}, "
            + $"reward '{(daily.rewardGO.activeSelf ? daily.rewardText.text : "")}', error '{daily.errorUI.text}', combination {combination.image.enabled}, chat {chat.chatPanelGO.activeSelf}\n"
            + $"you {human.chips}/{human.bet} [{human.actionText.text}], AI {opponent.chips}/{opponent.bet} [{opponent.actionText.text}], online "
            + $"you {mine.chips}/{mine.bet} [{mine.actionText.text}] '{mine.chatText.text}', rival {rival.chips}/{rival.bet} [{rival.actionText.text}] '{rival.chatText.text}'";
    }
}

public static class Program
{
    // Frames run until none loads a scene.
    public static string Run(string line)
    {
        Table.current.Command(line);
        // At least one frame runs. table holds the Table the frame started on, so a frame that
        // loads a scene changes current and causes one more frame on the new Table.
        for (Table table = null; table != Table.current;)
        {
            table = Table.current;
            Engine.Frame();
        }
        // Reports whichever Table is current after the frames, which may belong to a newly loaded
        // scene.
        return Table.current.Screen();
    }

    public static void Main(string[] args)
    {
        // With no argument the game opens on Main Menu. ConnectionCheck is created outside the
        // Table's canvas.
        Table.Load(args.Length > 0 ? args[0] : "Main Menu");
        new GameObject().AddComponent<ConnectionCheck>();
        // The first pass sends an empty line, which runs the opening frames and prints the first
        // screen. End of input or quit stops the loop.
        for (string line = ""; line != null && line != "quit"; line = Console.ReadLine())
        {
            Console.WriteLine(Run(line));
        }
    }
}
