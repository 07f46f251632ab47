/*
 * Runs an 80-cell board of 8 columns by 10 rows: it lays out background tiles, places each
 * player's pieces from TasDurum's ownership array, maps screen points back to cell indices and
 * flips pieces next to a played cell. Cell i sits in column i % 8 and row i / 8, centred near x =
 * 73 + column × 94.2 and y = 949 − row × 82.3, scaled by Screen.width / 800. The arrays slotlar,
 * slotposition and hangikolondahangitas are indexed by cell and are cleared and refilled together.
 * Start looks up the shared _TasDurum, _RealTime and _OyunEkrani objects, which the piece methods
 * then depend on.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class DropZone : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IDropHandler
{
    /// <summary>
    /// Draggable last seen entering or dropped on this zone; OnPointerExit works on its own local
    /// instead.
    /// </summary>
    private Draggable d;
    /// <summary>
    /// True where slotlar holds a live piece. In this class it is set only together with slotlar,
    /// which is why RakipDonustur tests it before touching slotlar[i].
    /// </summary>
    public bool[] slotposition = new bool[80];
    /// <summary>
    /// Set to the cell's own index when a piece is placed there, and to 0 on reset.
    /// </summary>
    public int[] hangikolondahangitas = new int[80];
    public int ayrilmadanoncekikolon;
    private TasDurum tasdurum;
    private OyunEkrani oyunekrani;
    private RealTime realtime;
    public GameObject tas;
    public GameObject tassuruklenemez;
    public GameObject oynanabilir;

    public GameObject tasbg;

    /// <summary>
    /// Piece transform per cell index, or null where the cell is empty.
    /// </summary>
    public Transform[] slotlar = new Transform[80];
    /// <summary>
    /// Scratch reference to the object most recently instantiated.
    /// </summary>
    private GameObject gecici;
    private int kullanicisira = 0;
    private int baslayanoyuncusira = 0;
    private int tasaralik;
    private int tasaralikfor;
    private int sadece15tasicin = 0;

    private string nedenelbitmedi;
    // Use this for initialization
    void Start()
    {
        // These lookups by scene object name must succeed before gercektaslaridagit runs, because
        // it reads tasdurum.tasdurumu for every cell.
        oyunekrani = GameObject.Find("_OyunEkrani").GetComponent<OyunEkrani>();
        tasdurum = GameObject.Find("_TasDurum").GetComponent<TasDurum>();
        realtime = GameObject.Find("_RealTime").GetComponent<RealTime>();


        arkaplanolustur();
        gercektaslaridagit();

        // Logs the position of cell 0 and the vertical divisor used by ikikolonarasiuzaklik.
        Debug.Log((Screen.width * 73 / 800 + 0f * (Screen.width * 94.2f / 800f)) + "," + (Screen.width * 949f / 800f));
        Debug.Log(Screen.width * 34.66f / 337f);
    }

    /// <summary>
    /// Creates one background tile per cell under the bg object, walking the cells row by row.
    /// </summary>
    public void arkaplanolustur()
    {
        float artis = 949f;
        int sira = 0;
        for (int i = 0; i < 80; i++)
        {
            // At each multiple of 8 after 0 a new row starts: sira drops back from 8 to 0 and the
            // row's y moves down 82.3 units, so i = 8 lands at column 0 with artis 866.7.
            if (i == 8 || i == 16 || i == 24 || i == 32 || i == 40 || i == 48 || i == 56 || i == 64 || i == 72)
            {
                sira -= 8;
                artis -= 82.3f;
            }
            var tasrengi = "oyunalanitek";
            Debug.Log(tasrengi);
            // Screen.width * 73 / 800 is integer arithmetic and truncates, so a width of 1080
            // gives 98, while the column step stays a float.
            gecici = Instantiate(tasbg, new Vector2(Screen.width * 73 / 800 + sira * (Screen.width * 94.2f / 800f), Screen.width * artis / 800f), Quaternion.identity) as GameObject;
            var sprite = Resources.Load<Sprite>("resimler/" + tasrengi);
            gecici.GetComponent<Image>().overrideSprite = sprite;
            // Assigning transform.parent keeps the world transform, so the scale is set back to 1
            // right after to undo any parent scaling.
            gecici.transform.parent = GameObject.Find("bg").transform;
            gecici.transform.localScale = new Vector3(1, 1, 1);
            sira++;
        }
    }

    /// <summary>
    /// Empties the three cell arrays, then rebuilds the pieces from tasdurum's current ownership.
    /// </summary>
    public void elisifirla()
    {
        for (int i = 0; i < 80; i++)
        {
            slotlar[i] = null;
            slotposition[i] = false;
            hangikolondahangitas[i] = 0;
        }
        gercektaslaridagit();
    }

    /// <summary>
    /// Places a piece on every cell owned by either player, using the same row walk as
    /// arkaplanolustur. The local player's pieces use the tas prefab with the green sprite; the
    /// opponent's, whose ID comes from the PlayerPrefs key rakipid, use tassuruklenemez with the
    /// red sprite.
    /// </summary>
    public void gercektaslaridagit()
    {
        float artis = 949f;
        int sira = 0;
        for (int i = 0; i < 80; i++)
        {
            if (i == 8 || i == 16 || i == 24 || i == 32 || i == 40 || i == 48 || i == 56 || i == 64 || i == 72)
            {
                sira -= 8;
                artis -= 82.3f;
            }
            Debug.Log("---------------------------" + tasdurum.tasdurumu[i]);
            string tasrengi;
            if (tasdurum.tasdurumu[i] == PhotonNetwork.player.ID)
            {
                //oyuncu yeşil
                tasrengi = ("yesilplayer");
                // The spawn position here is replaced below by the same grid formula as the
                // background tiles, so the 85 and 90 factors do not decide where the piece ends
                // up.
                gecici = Instantiate(tas, new Vector2(Screen.width * 85 / 800 + sira * (Screen.width * 90 / 800), Screen.width * artis / 800f), Quaternion.identity) as GameObject;
            }
            else if (tasdurum.tasdurumu[i] == PlayerPrefs.GetInt("rakipid"))
            {
                //oyuncu kırmızı
                tasrengi = ("kirmiziplayer");
                gecici = Instantiate(tassuruklenemez, new Vector2(Screen.width * 85 / 800 + sira * (Screen.width * 90 / 800), Screen.width * artis / 800f), Quaternion.identity) as GameObject;

            }
            else
            {
                // Any other owner leaves the cell empty, but sira still advances so the following
                // cells keep their columns; without it every later piece in that row would land
                // one column to the left.
                tasrengi = string.Empty;
                sira++;
                continue;
            }
            Debug.Log(tasrengi);
            var sprite = Resources.Load<Sprite>("resimler/" + tasrengi);
            gecici.GetComponent<Image>().overrideSprite = sprite;
            gecici.transform.parent = GameObject.Find("istaka").transform;
            gecici.transform.localScale = new Vector3(1, 1, 1);
            Debug.Log("i=" + i);
            // All three arrays are filled here, and only for occupied cells.
            slotlar[i] = gecici.transform;
            slotlar[i].position = new Vector2(Screen.width * 73 / 800 + sira * (Screen.width * 94.2f / 800f),
                Screen.width * artis / 800f);
            // The object is named after its index as text, for example "19".
            slotlar[i].name = string.Empty + i;
            hangikolondahangitas[i] = i;
            slotposition[i] = true;
            sira++;
        }

    }

    /// <summary>
    /// Stores playerid as owner of cell kolonno in tasdurum and spawns one piece there, coloured by
    /// the owner read back after the update. The cell's entries are cleared first, so when that
    /// owner matches neither player the cell stays empty with slotposition false. For kolonno 19
    /// the position uses column 3 and row 2, so y = 949 − 2 × 82.3 = 784.4 before scaling by
    /// Screen.width / 800.
    /// </summary>
    public void tektasolustur(int playerid, int kolonno)
    {
        slotlar[kolonno] = null;
        hangikolondahangitas[kolonno] = kolonno;
        slotposition[kolonno] = false;
        Debug.Log("Tek taş oluştur kolon " + kolonno);

        // The branches below read the owner back from tasdurum, so they rely on this call having
        // stored it.
        tasdurum.tasdurumguncelle(kolonno, playerid);
        Debug.Log("---------------------------" + tasdurum.tasdurumu[kolonno]);
        string tasrengi;
        if (tasdurum.tasdurumu[kolonno] == PhotonNetwork.player.ID)
        {
            Debug.Log("xx");
            //oyuncu yeşil
            tasrengi = ("yesilplayer");
            gecici = Instantiate(tas, new Vector2(Screen.width * 73 / 800 + bulundugusutun(kolonno) * (Screen.width * 94.2f / 800f),
                Screen.width * (949f - (bulundugusatir(kolonno) * 82.3f)) / 800f), Quaternion.identity) as GameObject;
        }
        else if (tasdurum.tasdurumu[kolonno] == PlayerPrefs.GetInt("rakipid"))
        {
            Debug.Log("yy");
            //oyuncu kırmızı
            tasrengi = ("kirmiziplayer");
            gecici = Instantiate(tassuruklenemez, new Vector2(Screen.width * 73 / 800 + bulundugusutun(kolonno) * (Screen.width * 94.2f / 800f),
                Screen.width * (949f - (bulundugusatir(kolonno) * 82.3f)) / 800f), Quaternion.identity) as GameObject;

        }
        else
        {
            tasrengi = string.Empty;
            Debug.Log("xxcc");
            // Owned by neither player: the cell stays empty.
            return;
        }
        Debug.Log(tasrengi);
        var sprite = Resources.Load<Sprite>("resimler/" + tasrengi);
        gecici.GetComponent<Image>().overrideSprite = sprite;
        gecici.transform.parent = GameObject.Find("istaka").transform;
        gecici.transform.localScale = new Vector3(1, 1, 1);
        Debug.Log("i=" + kolonno);
        slotlar[kolonno] = gecici.transform;
        slotlar[kolonno].position = new Vector2(Screen.width * 73 / 800 + bulundugusutun(kolonno) * (Screen.width * 94.2f / 800f),
                Screen.width * (949f - (bulundugusatir(kolonno) * 82.3f)) / 800f);
        slotlar[kolonno].name = string.Empty + kolonno;
        hangikolondahangitas[kolonno] = kolonno;
        slotposition[kolonno] = true;
    }

    /// <summary>
    /// While something is dragged over this zone, a Draggable on it gets this transform as its
    /// placeholder parent; pointer moves with nothing dragged are ignored.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        if (eventData.pointerDrag == null)
        {
            return;
        }
        d = eventData.pointerDrag.GetComponent<Draggable>();
        if (d != null)
        {
            d.placeholderParent = this.transform;
        }
    }

    /// <summary>
    /// Undoes OnPointerEnter only if the placeholder still belongs to this zone, so leaving after
    /// another zone has claimed it keeps that claim.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        if (eventData.pointerDrag == null)
            return;

        Draggable d = eventData.pointerDrag.GetComponent<Draggable>();
        if (d != null && d.placeholderParent == this.transform)
        {
            d.placeholderParent = d.parentToReturnTo;
        }
    }

    /// <summary>
    /// Only records the dropped item's Draggable; no board state changes here.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        d = eventData.pointerDrag.GetComponent<Draggable>();
    }

    /// <summary>
    /// Coroutine that waits for a WWW request to finish, then logs its response text or its error;
    /// it hands no result back.
    /// </summary>
    IEnumerator WaitForRequesttasattiguncelle(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            Debug.Log("WWW Ok!: " + www.data);
        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
    }

    /// <summary>
    /// Maps a screen point to a cell index: x picks one of 8 column bands, each 94.2 units wide,
    /// and y picks one of 10 rows, all scaled by Screen.width / 800. At width 800 the point (300,
    /// 700) falls in the band 214.3 to 308.5, column 2, and between 660.95 and 743.25, row 3,
    /// giving 3 × 8 + 2 = 26. The first band has no lower x bound, and points right of 779.5 return
    /// 0.
    /// </summary>
    public int hangikolonabirakildi(float x, float y)
    {
        // Column bands and y thresholds are halfway between cell centres. For example, 120.1 = 73 +
        // 94.2/2 and 907.85 = 949 − 82.3/2. Rows are tested top-down, so the first threshold passed
        // wins.
        if (x < (Screen.width * 120.1f / 800f))
        {
            if (y >= (Screen.width * 907.85f / 800f))
                return 0;
            if (y >= (Screen.width * 825.55f / 800f))
                return 8;
            if (y >= (Screen.width * 743.25f / 800f))
                return 16;
            if (y >= (Screen.width * 660.95f / 800f))
                return 24;
            if (y >= (Screen.width * 578.65f / 800f))
                return 32;
            if (y >= (Screen.width * 496.35f / 800f))
                return 40;
            if (y >= (Screen.width * 414.05f / 800f))
                return 48;
            if (y >= (Screen.width * 331.75f / 800f))
                return 56;
            if (y >= (Screen.width * 249.45f / 800f))
                return 64;
            if (y >= (Screen.width * 167.15f / 800f))
                return 72;
            // Below the lowest row threshold, 167.15, each band falls back to 0, the same index as
            // the top-left cell.
            return 0;
        }
        else if (x >= (Screen.width * 120.1f / 800f) && x < (Screen.width * 214.3f / 800f))
        {
            if (y >= (Screen.width * 907.85f / 800f))
                return 1;
            if (y >= (Screen.width * 825.55f / 800f))
                return 9;
            if (y >= (Screen.width * 743.25f / 800f))
                return 17;
            if (y >= (Screen.width * 660.95f / 800f))
                return 25;
            if (y >= (Screen.width * 578.65f / 800f))
                return 33;
            if (y >= (Screen.width * 496.35f / 800f))
                return 41;
            if (y >= (Screen.width * 414.05f / 800f))
                return 49;
            if (y >= (Screen.width * 331.75f / 800f))
                return 57;
            if (y >= (Screen.width * 249.45f / 800f))
                return 65;
            if (y >= (Screen.width * 167.15f / 800f))
                return 73;
            return 0;
        }
        else if (x >= (Screen.width * 214.3f / 800f) && x < (Screen.width * 308.5f / 800f))
        {
            if (y >= (Screen.width * 907.85f / 800f))
                return 2;
            if (y >= (Screen.width * 825.55f / 800f))
                return 10;
            if (y >= (Screen.width * 743.25f / 800f))
                return 18;
            if (y >= (Screen.width * 660.95f / 800f))
                return 26;
            if (y >= (Screen.width * 578.65f / 800f))
                return 34;
            if (y >= (Screen.width * 496.35f / 800f))
                return 42;
            if (y >= (Screen.width * 414.05f / 800f))
                return 50;
            if (y >= (Screen.width * 331.75f / 800f))
                return 58;
            if (y >= (Screen.width * 249.45f / 800f))
                return 66;
            if (y >= (Screen.width * 167.15f / 800f))
                return 74;
            return 0;
        }
        else if (x >= (Screen.width * 308.5f / 800f) && x < (Screen.width * 402.7f / 800f))
        {
            if (y >= (Screen.width * 907.85f / 800f))
                return 3;
            if (y >= (Screen.width * 825.55f / 800f))
                return 11;
            if (y >= (Screen.width * 743.25f / 800f))
                return 19;
            if (y >= (Screen.width * 660.95f / 800f))
                return 27;
            if (y >= (Screen.width * 578.65f / 800f))
                return 35;
            if (y >= (Screen.width * 496.35f / 800f))
                return 43;
            if (y >= (Screen.width * 414.05f / 800f))
                return 51;
            if (y >= (Screen.width * 331.75f / 800f))
                return 59;
            if (y >= (Screen.width * 249.45f / 800f))
                return 67;
            if (y >= (Screen.width * 167.15f / 800f))
                return 75;
            return 0;
        }
        else if (x >= (Screen.width * 402.7f / 800f) && x < (Screen.width * 496.9f / 800f))
        {
            if (y >= (Screen.width * 907.85f / 800f))
                return 4;
            if (y >= (Screen.width * 825.55f / 800f))
                return 12;
            if (y >= (Screen.width * 743.25f / 800f))
                return 20;
            if (y >= (Screen.width * 660.95f / 800f))
                return 28;
            if (y >= (Screen.width * 578.65f / 800f))
                return 36;
            if (y >= (Screen.width * 496.35f / 800f))
                return 44;
            if (y >= (Screen.width * 414.05f / 800f))
                return 52;
            if (y >= (Screen.width * 331.75f / 800f))
                return 60;
            if (y >= (Screen.width * 249.45f / 800f))
                return 68;
            if (y >= (Screen.width * 167.15f / 800f))
                return 76;
            return 0;
        }
        else if (x >= (Screen.width * 496.9f / 800f) && x < (Screen.width * 591.1f / 800f))
        {
            if (y >= (Screen.width * 907.85f / 800f))
                return 5;
            if (y >= (Screen.width * 825.55f / 800f))
                return 13;
            if (y >= (Screen.width * 743.25f / 800f))
                return 21;
            if (y >= (Screen.width * 660.95f / 800f))
                return 29;
            if (y >= (Screen.width * 578.65f / 800f))
                return 37;
            if (y >= (Screen.width * 496.35f / 800f))
                return 45;
            if (y >= (Screen.width * 414.05f / 800f))
                return 53;
            if (y >= (Screen.width * 331.75f / 800f))
                return 61;
            if (y >= (Screen.width * 249.45f / 800f))
                return 69;
            if (y >= (Screen.width * 167.15f / 800f))
                return 77;
            return 0;
        }
        else if (x >= (Screen.width * 591.1f / 800f) && x < (Screen.width * 685.3f / 800f))
        {
            if (y >= (Screen.width * 907.85f / 800f))
                return 6;
            if (y >= (Screen.width * 825.55f / 800f))
                return 14;
            if (y >= (Screen.width * 743.25f / 800f))
                return 22;
            if (y >= (Screen.width * 660.95f / 800f))
                return 30;
            if (y >= (Screen.width * 578.65f / 800f))
                return 38;
            if (y >= (Screen.width * 496.35f / 800f))
                return 46;
            if (y >= (Screen.width * 414.05f / 800f))
                return 54;
            if (y >= (Screen.width * 331.75f / 800f))
                return 62;
            if (y >= (Screen.width * 249.45f / 800f))
                return 70;
            if (y >= (Screen.width * 167.15f / 800f))
                return 78;
            return 0;
        }
        else if (x >= (Screen.width * 685.3f / 800f) && x < (Screen.width * 779.5f / 800f))
        {
            if (y >= (Screen.width * 907.85f / 800f))
                return 7;
            if (y >= (Screen.width * 825.55f / 800f))
                return 15;
            if (y >= (Screen.width * 743.25f / 800f))
                return 23;
            if (y >= (Screen.width * 660.95f / 800f))
                return 31;
            if (y >= (Screen.width * 578.65f / 800f))
                return 39;
            if (y >= (Screen.width * 496.35f / 800f))
                return 47;
            if (y >= (Screen.width * 414.05f / 800f))
                return 55;
            if (y >= (Screen.width * 331.75f / 800f))
                return 63;
            if (y >= (Screen.width * 249.45f / 800f))
                return 71;
            if (y >= (Screen.width * 167.15f / 800f))
                return 79;
            return 0;
        }
        else
            return 0;

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Gives the local player each occupied cell around kolonsayi, diagonals included, that it
    /// doesn't already own: ownership goes to tasdurum, the sprite turns green, the piece becomes
    /// draggable and the score is recomputed after each flipped cell.
    /// </summary>
    public void RakipDonustur(int kolonsayi)
    {
        for (int i = 0; i < 80; i++)
        {
            int uzaklik = ikikolonarasiuzaklik(i, kolonsayi);
            // From ikikolonarasiuzaklik, an orthogonal neighbour scores 2 and a diagonal neighbour
            // 600 + 600 = 1200, so these values cover the eight surrounding cells.
            if (uzaklik == 1 || uzaklik == 2 || uzaklik == 1200)
            {
                // slotposition guards slotlar[i], which is null for empty cells, so an empty cell
                // is never flipped.
                if (slotposition[i] && tasdurum.tasdurumu[i] != PhotonNetwork.player.ID)
                {
                    Debug.Log("iiii=" + i);
                    tasdurum.tasdurumguncelle(i, PhotonNetwork.player.ID);
                    string tasrengi = ("yesilplayer");
                    var sprite = Resources.Load<Sprite>("resimler/" + tasrengi);
                    slotlar[i].GetComponent<Image>().overrideSprite = sprite;
                    slotlar[i].transform.gameObject.GetComponent<Draggable>().enabled = true;
                    tasdurum.skorguncelle();
                    // The change is sent through RealTime only while the Botlamioynuyoruz
                    // preference holds its default hayir; in a bot game the flip stays local.
                    if (PlayerPrefs.GetString("Botlamioynuyoruz", "hayir") == "hayir")
                    {
                        realtime.tassahipdegistir(i, PhotonNetwork.player.ID);
                    }
                }

            }
        }
    }

    /// <summary>
    /// Mirror of RakipDonustur for the opponent: neighbours go to the rakipid owner, turn red and
    /// lose their Draggable, and nothing is sent through RealTime. Both piece prefabs need a
    /// Draggable component, since each flip toggles it.
    /// </summary>
    public void RakipDonusturBot(int kolonsayi)
    {
        for (int i = 0; i < 80; i++)
        {
            int uzaklik = ikikolonarasiuzaklik(i, kolonsayi);
            if (uzaklik == 1 || uzaklik == 2 || uzaklik == 1200)
            {
                if (slotposition[i] && tasdurum.tasdurumu[i] != PlayerPrefs.GetInt("rakipid"))
                {
                    Debug.Log("iiii=" + i);
                    tasdurum.tasdurumguncelle(i, PlayerPrefs.GetInt("rakipid"));
                    string tasrengi = ("kirmiziplayer");
                    var sprite = Resources.Load<Sprite>("resimler/" + tasrengi);
                    slotlar[i].GetComponent<Image>().overrideSprite = sprite;
                    slotlar[i].transform.gameObject.GetComponent<Draggable>().enabled = false;
                    tasdurum.skorguncelle();
                }

            }
        }
    }

    /// <summary>
    /// Spawns a highlight marker under the gecici object on every cell within two steps of
    /// kolonsayi, which is the 5 × 5 square around it minus the cell itself, whether or not that
    /// cell is occupied.
    /// </summary>
    public void OynanabilirAlan(int kolonsayi)
    {
        for (int i = 0; i < 80; i++)
        {
            int uzaklik = ikikolonarasiuzaklik(i, kolonsayi);
            // Distances 2 and 1200 are the ring one step away; 3 is two steps in a straight line,
            // and 1000 covers the other two-step offsets such as (1, 2) and (2, 2).
            if (uzaklik == 1 || uzaklik == 2 || uzaklik == 3 || uzaklik == 1000 || uzaklik == 1200)
            {
                gecici = Instantiate(oynanabilir, new Vector2(Screen.width * 73 / 800 + (bulundugusutun(i) * (Screen.width * 94.2f / 800f)), Screen.width * (949f - (bulundugusatir(i) * 82.3f)) / 800f), Quaternion.identity) as GameObject;
                gecici.transform.parent = GameObject.Find("gecici").transform;
                gecici.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }

    /// <summary>
    /// Returns a coded distance between two cells. Each axis divides the centre gap by a divisor
    /// slightly smaller than one cell step and rounds up, so one step gives 2 and two steps give 3;
    /// an orthogonal neighbour gives 0 + 2 = 2 and the same cell gives 0. A (2, 2) pair, the
    /// diagonal neighbour, becomes 600 + 600 = 1200, and (3, 3), (2, 3) and (3, 2), the rest of the
    /// two-step ring, become 500 + 500 = 1000.
    /// </summary>
    public int ikikolonarasiuzaklik(int kolon1, int kolon2)
    {
        int kolonarasiuzaklik1;
        // The integer offset Screen.width * 73 / 800 appears on both sides and cancels, leaving
        // the column gap times the step; 949 cancels the same way in the row term.
        kolonarasiuzaklik1 = Mathf.CeilToInt(Mathf.Abs(Screen.width * 73 / 800 + bulundugusutun(kolon1) * (Screen.width * 94.2f / 800f) -
            (Screen.width * 73 / 800 + bulundugusutun(kolon2) * (Screen.width * 94.2f / 800f))) / (Screen.width * 39.68f / 337f));

        int kolonarasiuzaklik2;
        kolonarasiuzaklik2 = Mathf.CeilToInt(Mathf.Abs((Screen.width * (949f - (bulundugusatir(kolon1) * 82.3f)) / 800f) -
            (Screen.width * (949f - (bulundugusatir(kolon2) * 82.3f)) / 800f)) / (Screen.width * 34.66f / 337f));

        if (kolonarasiuzaklik1 == 3 && kolonarasiuzaklik2 == 3)
        {
            kolonarasiuzaklik1 = 500;
            kolonarasiuzaklik2 = 500;
        }
        else if (kolonarasiuzaklik1 == 2 && kolonarasiuzaklik2 == 2)
        {
            kolonarasiuzaklik1 = 600;
            kolonarasiuzaklik2 = 600;
        }
        else if (kolonarasiuzaklik1 == 2 && kolonarasiuzaklik2 == 3)
        {
            kolonarasiuzaklik1 = 500;
            kolonarasiuzaklik2 = 500;
        }
        else if (kolonarasiuzaklik1 == 3 && kolonarasiuzaklik2 == 2)
        {
            kolonarasiuzaklik1 = 500;
            kolonarasiuzaklik2 = 500;
        }

        return kolonarasiuzaklik1 + kolonarasiuzaklik2;
    }
    /// <summary>
    /// Returns the column number, the position within an 8-cell row (index % 8). For example, 19
    /// gives 3. Indices of 80 or above give 0, and negative indices are returned unchanged.
    /// </summary>
    public int bulundugusutun(int kolonsayi)
    {
        int sutun = 0;
        int satir = 0;
        if (kolonsayi < 8)
        {
            sutun = kolonsayi;
            satir = 0;
        }
        else if (kolonsayi < 16)
        {
            sutun = kolonsayi - 8;
            satir = 1;
        }
        else if (kolonsayi < 24)
        {
            sutun = kolonsayi - 16;
            satir = 2;
        }
        else if (kolonsayi < 32)
        {
            sutun = kolonsayi - 24;
            satir = 3;
        }
        else if (kolonsayi < 40)
        {
            sutun = kolonsayi - 32;
            satir = 4;
        }
        else if (kolonsayi < 48)
        {
            sutun = kolonsayi - 40;
            satir = 5;
        }
        else if (kolonsayi < 56)
        {
            sutun = kolonsayi - 48;
            satir = 6;
        }
        else if (kolonsayi < 64)
        {
            sutun = kolonsayi - 56;
            satir = 7;
        }
        else if (kolonsayi < 72)
        {
            sutun = kolonsayi - 64;
            satir = 8;
        }
        else if (kolonsayi < 80)
        {
            sutun = kolonsayi - 72;
            satir = 9;
        }
        return sutun;
    }
    /// <summary>
    /// Returns the row, index / 8, for indices 0 to 79, so 19 gives 2; indices of 80 or above and
    /// negative indices give 0.
    /// </summary>
    public int bulundugusatir(int kolonsayi)
    {
        int sutun = 0;
        int satir = 0;
        if (kolonsayi < 8)
        {
            sutun = kolonsayi;
            satir = 0;
        }
        else if (kolonsayi < 16)
        {
            sutun = kolonsayi - 8;
            satir = 1;
        }
        else if (kolonsayi < 24)
        {
            sutun = kolonsayi - 16;
            satir = 2;
        }
        else if (kolonsayi < 32)
        {
            sutun = kolonsayi - 24;
            satir = 3;
        }
        else if (kolonsayi < 40)
        {
            sutun = kolonsayi - 32;
            satir = 4;
        }
        else if (kolonsayi < 48)
        {
            sutun = kolonsayi - 40;
            satir = 5;
        }
        else if (kolonsayi < 56)
        {
            sutun = kolonsayi - 48;
            satir = 6;
        }
        else if (kolonsayi < 64)
        {
            sutun = kolonsayi - 56;
            satir = 7;
        }
        else if (kolonsayi < 72)
        {
            sutun = kolonsayi - 64;
            satir = 8;
        }
        else if (kolonsayi < 80)
        {
            sutun = kolonsayi - 72;
            satir = 9;
        }
        return satir;
    }
}
