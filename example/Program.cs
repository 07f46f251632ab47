// The start: does Unity's part and no more. It builds the game scene as the scene file would hold
// it, runs frames, and hands typed moves to the scripts as Unity's event system would.
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Example
{
    public static void Main(string[] args)
    {
        bool online = args.Contains("online");
        Load(online);
        string usage = "Type a move as FROM TO (cell numbers, cell = row*8 + column), or baglan, skoryolla, skortablosugoster"
            + (online ? ", or the other player's RPC, such as hamlegelen 2 64 72." : ".");
        Console.WriteLine(usage);
        Console.WriteLine(Board());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int from, to;
            try
            {
                if (words.Length == 2 && int.TryParse(words[0], out from) && int.TryParse(words[1], out to))
                    Drag(from, to);
                else if (line.Trim() == "baglan")
                    GameObject.Find("YuksekSkor").GetComponent<YuksekSkor>().baglan();
                else if (line.Trim() == "skoryolla")
                    GameObject.Find("YuksekSkor").GetComponent<YuksekSkor>().skoryolla();
                else if (line.Trim() == "skortablosugoster")
                    GameObject.Find("YuksekSkor").GetComponent<YuksekSkor>().skortablosugoster();
                else if (online && words.Length > 0)
                    GameObject.Find("_RealTime").GetComponent<PhotonView>().Receive(words[0], words.Skip(1).Select(w => (object)int.Parse(w)).ToArray());
                else
                {
                    Console.WriteLine(usage);
                    continue;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            RunFrames();
            Console.WriteLine(Board());
        }
    }

    /// <summary>
    /// Sets what the game's menu would have set, then loads the game scene and runs its first frame.
    /// The local player's id is 1 and the opponent's 2.
    /// </summary>
    public static void Load(bool online)
    {
        PlayerPrefs.SetInt("rakipid", 2);
        PlayerPrefs.SetString("Botlamioynuyoruz", online ? "hayir" : "evet");
        EngineLoop.LoadScene(() =>
        {
            DropZone dropzone = new GameObject("IstakaPanel").AddComponent<DropZone>();
            dropzone.tas = Prefab("tas");
            dropzone.tas.AddComponent<Draggable>();
            dropzone.tassuruklenemez = Prefab("tassuruklenemez");
            dropzone.tassuruklenemez.AddComponent<Draggable>().enabled = false;
            dropzone.oynanabilir = Prefab("oynanabilir");
            dropzone.tasbg = Prefab("tasbg");
            OyunEkrani oyunekrani = new GameObject("_OyunEkrani").AddComponent<OyunEkrani>();
            oyunekrani.uyarimesaji = new GameObject("uyarimesaji").AddComponent<Text>();
            oyunekrani.benimyesilcizgi = new GameObject("benimyesilcizgi").AddComponent<Image>();
            oyunekrani.rakipyesilcizgi = new GameObject("rakipyesilcizgi").AddComponent<Image>();
            oyunekrani.rakipyesilcizgi.enabled = false;
            new GameObject("_KullaniciDurum").AddComponent<KullaniciDurum>();
            new GameObject("_RealTime").AddComponent<RealTime>().gameObject.AddComponent<PhotonView>();
            new GameObject("_TasDurum").AddComponent<TasDurum>();
            new GameObject("_YapayZeka").AddComponent<YapayZeka>();
            foreach (string name in new[] { "Zorderenust", "istaka", "gecici", "bg" })
                new GameObject(name);
            new GameObject("mevcuttas1").AddComponent<Text>();
            new GameObject("mevcuttas2").AddComponent<Text>();
            new GameObject("YuksekSkor").AddComponent<YuksekSkor>();
            new GameObject("Yukleniyor").AddComponent<Yukleniyor>();
        });
        RunFrames();
    }

    static GameObject Prefab(string name)
    {
        GameObject prefab = EngineLoop.Prefab(name);
        prefab.AddComponent<Image>();
        return prefab;
    }

    /// <summary>
    /// Runs frames until no coroutine is waiting.
    /// </summary>
    public static void RunFrames()
    {
        do
            EngineLoop.Frame();
        while (EngineLoop.waiting > 0);
    }

    public static Vector2 Centre(int cell)
    {
        return new Vector2(Screen.width * 73 / 800 + cell % 8 * (Screen.width * 94.2f / 800f), Screen.width * (949f - cell / 8 * 82.3f) / 800f);
    }

    /// <summary>
    /// Drags the piece on cell from, if it has an enabled Draggable, and drops it on the centre of
    /// cell to, with the events in Unity's order.
    /// </summary>
    public static void Drag(int from, int to)
    {
        DropZone dropzone = GameObject.Find("IstakaPanel").GetComponent<DropZone>();
        Draggable piece = GameObject.Find("istaka").transform.Cast<Transform>().Select(t => t.GetComponent<Draggable>())
            .FirstOrDefault(d => d.enabled && dropzone.hangikolonabirakildi(d.transform.position.x, d.transform.position.y) == from);
        if (piece == null)
            return;
        PointerEventData eventData = new PointerEventData { position = Centre(from), pointerDrag = piece.gameObject };
        piece.OnBeginDrag(eventData);
        eventData.position = Centre(to);
        piece.OnDrag(eventData);
        dropzone.OnPointerEnter(eventData);
        dropzone.OnDrop(eventData);
        piece.OnEndDrag(eventData);
    }

    /// <summary>
    /// The board as the screen shows it, G for your pieces and R for the opponent's, with each
    /// row's first cell number and the column numbers; then the counts, the turn and the message.
    /// </summary>
    public static string Board()
    {
        DropZone dropzone = GameObject.Find("IstakaPanel").GetComponent<DropZone>();
        char[] cells = Enumerable.Repeat('.', 80).ToArray();
        foreach (Transform piece in GameObject.Find("istaka").transform)
            cells[dropzone.hangikolonabirakildi(piece.position.x, piece.position.y)] = piece.GetComponent<Image>().overrideSprite.name == "yesilplayer" ? 'G' : 'R';
        StringBuilder board = new StringBuilder("     0 1 2 3 4 5 6 7\n");
        for (int row = 0; row < 10; row++)
            board.AppendLine((row * 8).ToString().PadLeft(3) + "  " + string.Join(" ", cells.Skip(row * 8).Take(8)));
        bool yours = GameObject.Find("_KullaniciDurum").GetComponent<KullaniciDurum>().oyunsirasikimde == PhotonNetwork.player.ID;
        board.Append("yours: " + GameObject.Find("mevcuttas1").GetComponent<Text>().text
            + "  opponent's: " + GameObject.Find("mevcuttas2").GetComponent<Text>().text
            + "  turn: " + (yours ? "yours" : "opponent's")
            + "  message: " + GameObject.Find("uyarimesaji").GetComponent<Text>().text);
        return board.ToString();
    }
}
