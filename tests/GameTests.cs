using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads the scene that example/ builds and plays through it as a player would. The local
/// player is 1 and the opponent 2.
/// </summary>
public class GameTests
{
    static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static string Text(string name)
    {
        return Find<Text>(name).text;
    }

    static int Turn()
    {
        return Find<KullaniciDurum>("_KullaniciDurum").oyunsirasikimde;
    }

    /// <summary>
    /// The mark of a cell on the board that example/ prints: G, R or '.'.
    /// </summary>
    static char At(int cell)
    {
        return Example.Board().Split('\n')[1 + cell / 8][5 + 2 * (cell % 8)];
    }

    /// <summary>
    /// Lays out a position as a hand is laid out: owners into TasDurum, then DropZone.elisifirla.
    /// </summary>
    static void Lay(params int[] cellsAndOwners)
    {
        foreach (Transform piece in GameObject.Find("istaka").transform)
            UnityEngine.Object.Destroy(piece.gameObject);
        TasDurum tasdurum = Find<TasDurum>("_TasDurum");
        Array.Clear(tasdurum.tasdurumu);
        for (int i = 0; i < cellsAndOwners.Length; i += 2)
            tasdurum.tasdurumguncelle(cellsAndOwners[i], cellsAndOwners[i + 1]);
        Find<DropZone>("IstakaPanel").elisifirla();
        Example.RunFrames();
    }

    static void AssertStartingHand()
    {
        Assert.Equal("G......G", new string(Enumerable.Range(72, 8).Select(At).ToArray()));
        Assert.Equal("R......R", new string(Enumerable.Range(0, 8).Select(At).ToArray()));
        Assert.Equal(4, GameObject.Find("istaka").transform.Cast<Transform>().Count());
        Assert.Equal(("2", "2", 1), (Text("mevcuttas1"), Text("mevcuttas2"), Turn()));
    }

    [Fact]
    public void BoardSetUpLaysTilesAndStartingPieces()
    {
        Example.Load(false);
        Transform[] tiles = GameObject.Find("bg").transform.Cast<Transform>().ToArray();
        Assert.Equal(80, tiles.Length);
        // Cell 79, bottom right: x = 73 + 7 * 94.2, y = 949 - 9 * 82.3.
        Assert.Equal(732.4f, tiles[79].position.x, 0.01f);
        Assert.Equal(208.3f, tiles[79].position.y, 0.01f);
        Transform[] pieces = GameObject.Find("istaka").transform.Cast<Transform>().ToArray();
        Assert.Equal(new[] { "0", "7", "72", "79" }, pieces.Select(p => p.name));
        Assert.Equal(new[] { "kirmiziplayer", "kirmiziplayer", "yesilplayer", "yesilplayer" },
            pieces.Select(p => p.GetComponent<Image>().overrideSprite.name));
        Assert.Equal(new[] { false, false, true, true }, pieces.Select(p => p.GetComponent<Draggable>().enabled));
        Assert.Equal(732.4f, pieces[3].position.x, 0.01f);
        Assert.Equal(208.3f, pieces[3].position.y, 0.01f);
        AssertStartingHand();
    }

    [Fact]
    public void OneCellDropCopiesMarksReachAndPassesTheTurn()
    {
        Example.Load(false);
        Example.Drag(72, 64);
        Assert.Equal(('G', 'G'), (At(72), At(64)));
        Assert.Equal(("3", 2), (Text("mevcuttas1"), Turn()));
        Assert.True(Find<OyunEkrani>("_OyunEkrani").rakipyesilcizgi.enabled);
        Assert.False(Find<OyunEkrani>("_OyunEkrani").benimyesilcizgi.enabled);
        // The eight cells within two of the bottom-left corner were marked; they go at the frame's end.
        Assert.Equal(8, GameObject.Find("gecici").transform.Cast<Transform>().Count());
        Example.RunFrames();
        Assert.Empty(GameObject.Find("gecici").transform);
        // A drop lands on the cell under it, out to the cell's right edge.
        DropZone dropzone = Find<DropZone>("IstakaPanel");
        Assert.Equal((62, 79), (dropzone.hangikolonabirakildi(Example.Centre(62).x + 40, Example.Centre(62).y),
            dropzone.hangikolonabirakildi(Example.Centre(79).x + 40, Example.Centre(79).y)));
    }

    [Fact]
    public void TwoCellDropJumpsAndEmptiesTheOrigin()
    {
        Example.Load(true);
        Example.Drag(72, 58);
        Assert.Equal(('.', 'G'), (At(72), At(58)));
        Assert.Equal("2", Text("mevcuttas1"));
    }

    [Fact]
    public void DropOnTakenOrFarCellPutsThePieceBack()
    {
        Example.Load(true);
        Lay(72, 1, 64, 1, 0, 2);
        Example.Drag(72, 64);
        Example.Drag(72, 48);
        Example.Drag(72, 72);
        Assert.Equal("Bu Alana Oynayamazsın!", Text("uyarimesaji"));
        Assert.Equal(('G', 'G', '.', 1), (At(72), At(64), At(48), Turn()));
        // The origin is taken again, so another piece can't land there and it can still move.
        Example.Drag(64, 72);
        Example.Drag(72, 56);
        Assert.Equal(('.', 'G', 2), (At(72), At(56), Turn()));
    }

    [Fact]
    public void DragOutOfTurnPutsThePieceBack()
    {
        Example.Load(true);
        Example.Drag(72, 56);
        Example.Drag(56, 48);
        Assert.Equal(('G', '.'), (At(56), At(48)));
        Assert.Equal(Example.Centre(56).y, GameObject.Find("56").transform.position.y);
        // The cell the jump left stays free for the next move.
        Find<PhotonView>("_RealTime").Receive("hamlegelen", 2, 15, 7);
        Example.Drag(56, 72);
        Assert.Equal(('G', '.'), (At(72), At(56)));
    }

    [Fact]
    public void BotPlaysASecondLaterAndTurnsYourPiecesRed()
    {
        Example.Load(false);
        Lay(72, 1, 56, 2, 79, 1);
        Example.Drag(72, 73);
        EngineLoop.Frame();
        Assert.Equal(('.', '.'), (At(64), At(65)));
        Example.RunFrames();
        // 64 and 65 each touch both of your pieces, the most any move does.
        Assert.Equal("R.", new string(new[] { At(64), At(65) }.OrderByDescending(c => c).ToArray()));
        Assert.Equal(('R', 'R', 'R'), (At(56), At(72), At(73)));
        Assert.False(GameObject.Find("72").GetComponent<Draggable>().enabled);
        Assert.Equal(("1", "4", 1), (Text("mevcuttas1"), Text("mevcuttas2"), Turn()));
    }

    [Fact]
    public void BotWithNoMoveLeftEndsTheHand()
    {
        Example.Load(false);
        Lay(18, 1, 0, 2);
        Example.Drag(18, 9);
        Example.RunFrames();
        Assert.Equal("Kazandın!", Text("uyarimesaji"));
        Assert.Equal(('.', '.'), (At(9), At(18)));
        AssertStartingHand();
        // So does the bot's move that takes your last pieces.
        Lay(72, 1, 56, 2);
        Example.Drag(72, 73);
        Example.RunFrames();
        Assert.Equal("Kaybettin!", Text("uyarimesaji"));
        AssertStartingHand();
    }

    [Fact]
    public void OnlineMoveSendsTheMoveAndEachPieceItTurns()
    {
        Example.Load(true);
        Lay(72, 1, 56, 2, 57, 2, 0, 2);
        PhotonNetwork.sent.Clear();
        Example.Drag(72, 64);
        Assert.Equal(new[] { "hamlegelen 1 64 72", "tassahipdegistirgelen 56 1", "tassahipdegistirgelen 57 1" }, PhotonNetwork.sent);
        Assert.Equal(('G', 'G', 'G'), (At(56), At(57), At(64)));
        Assert.Equal(("4", "1", 2), (Text("mevcuttas1"), Text("mevcuttas2"), Turn()));
    }

    [Fact]
    public void OnlineMovesArriveOnTheMirroredCells()
    {
        Example.Load(true);
        Example.Drag(72, 64);
        PhotonView view = Find<PhotonView>("_RealTime");
        // The other player's 72 to 64 is 7 to 15 here: a copy.
        view.Receive("hamlegelen", 2, 64, 72);
        Assert.Equal(('R', 'R', 1), (At(7), At(15), Turn()));
        // Their 79 to 61 is 0 to 18: a jump.
        view.Receive("hamlegelen", 2, 61, 79);
        Example.RunFrames();
        Assert.Equal(('.', 'R'), (At(0), At(18)));
        // Their 7 is 72 here.
        view.Receive("tassahipdegistirgelen", 7, 2);
        Assert.Equal('R', At(72));
        Assert.False(GameObject.Find("72").GetComponent<Draggable>().enabled);
        Assert.Equal(("2", "4"), (Text("mevcuttas1"), Text("mevcuttas2")));
    }

    [Fact]
    public void OnlineHandEndsWhenASideHasNoPieces()
    {
        Example.Load(true);
        Lay(72, 1, 64, 2);
        PhotonNetwork.sent.Clear();
        Example.Drag(72, 73);
        Example.RunFrames();
        Assert.Equal("elbittigelen 1", PhotonNetwork.sent.Last());
        Assert.Equal("Kazandın!", Text("uyarimesaji"));
        AssertStartingHand();
        Find<PhotonView>("_RealTime").Receive("elbittigelen", 2);
        Assert.Equal("Kaybettin!", Text("uyarimesaji"));
    }

    [Fact]
    public void HighScoreIsPostedAndShown()
    {
        Example.Load(false);
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Find<YuksekSkor>("YuksekSkor").skoryolla();
        Assert.Contains(12345L, PlayGamesPlatform.scores["YOUR_LEADERBOARD_ID"]);
        TextWriter console = Console.Out;
        StringWriter shown = new StringWriter();
        Console.SetOut(shown);
        Find<YuksekSkor>("YuksekSkor").skortablosugoster();
        Console.SetOut(console);
        Assert.Contains("YOUR_LEADERBOARD_ID: 12345", shown.ToString());
    }

    [Fact]
    public void SpinnerTurns300DegreesASecondWhateverTheFrameRate()
    {
        Example.Load(false);
        Transform spinner = GameObject.Find("Yukleniyor").transform;
        double before = 2 * Math.Atan2(spinner.rotation.z, spinner.rotation.w) * 180 / Math.PI;
        for (int i = 0; i < 10; i++)
            EngineLoop.Frame(0.02f);
        for (int i = 0; i < 6; i++)
            EngineLoop.Frame(0.05f);
        double after = 2 * Math.Atan2(spinner.rotation.z, spinner.rotation.w) * 180 / Math.PI;
        Assert.Equal(-150, after - before, 2);
    }
}
