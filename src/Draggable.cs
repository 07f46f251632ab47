/*
 * Lets the player drag a piece between cells of a grid tracked by DropZone. OnBeginDrag lifts the
 * piece to a top-level transform, records where it came from and frees that cell; OnDrag makes it
 * follow the pointer; OnEndDrag checks the drop and either snaps the piece back or commits the
 * move. All three handlers compare kullanicidurum.oyunsirasikimde with the local Photon player ID,
 * and off-turn drags snap the piece back. A committed move updates DropZone's slotlar,
 * hangikolondahangitas and slotposition arrays, passes the turn to the stored opponent ID, and
 * sends the move either to RealTime or to YapayZeka.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Draggable : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Neither transform is assigned in this class; drops always reparent to the object named
    /// "istaka".
    /// </summary>
    public Transform parentToReturnTo = null, placeholderParent = null;
    GameObject placeholder = null;
    public Vector2 donulecekkonum;
    public bool updateaktifmi;
    public DropZone dropzone;
    OyunEkrani oyunekrani;
    KullaniciDurum kullanicidurum;
    RealTime realtime;
    TasDurum tasdurum;
    YapayZeka yapayzeka;
    Transform canvas, startParent;
    /// <summary>
    /// Row, column and cell index of the piece's origin, captured in OnBeginDrag and compared
    /// against the drop cell in OnEndDrag.
    /// </summary>
    int dikey, yatay,oncekidikey,oncekiyatay,oncekikolonno;

    // Start is called before the first update
    public void Start()
    {
        // Looks up these scene objects by name, so each must exist with the given component or
        // Start throws.
        dropzone = GameObject.Find("IstakaPanel").GetComponent<DropZone>();
        oyunekrani = GameObject.Find("_OyunEkrani").GetComponent<OyunEkrani>();
        kullanicidurum = GameObject.Find("_KullaniciDurum").GetComponent<KullaniciDurum>();
        realtime = GameObject.Find("_RealTime").GetComponent<RealTime>();
        tasdurum = GameObject.Find("_TasDurum").GetComponent<TasDurum>();
        yapayzeka=GameObject.Find("_YapayZeka").GetComponent<YapayZeka>();
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        startParent = transform.parent;
        canvas = GameObject.Find("Zorderenust").transform;
        // Reparenting happens before the turn check, so an off-turn piece also sits under
        // "Zorderenust" until OnDrag or OnEndDrag moves it back.
        transform.parent = canvas;


        Debug.Log("OnBeginDrag");
        // Snap-back position used by every rejected or off-turn drag.
        donulecekkonum = new Vector2(transform.position.x, transform.position.y);
        int hangikolonunustunde = dropzone.hangikolonabirakildi(transform.position.x, transform.position.y);
        // Set before the turn check too: the off-turn paths mark this cell taken again, and must not
        // mark the origin of an earlier move instead.
        dropzone.ayrilmadanoncekikolon = hangikolonunustunde;
        if (kullanicidurum.oyunsirasikimde != PhotonNetwork.player.ID)
        {
            return;
        }
        
        dropzone.OynanabilirAlan(hangikolonunustunde);
        oncekidikey = dropzone.bulundugusatir(hangikolonunustunde);
        oncekiyatay = dropzone.bulundugusutun(hangikolonunustunde);
        
        oncekikolonno = hangikolonunustunde;
       
        Debug.Log("Ayrilmadan Önceki kolon ="+hangikolonunustunde);
        // Frees the origin cell for the duration of the drag. Every rejected drop sets it back to
        // true.
        dropzone.slotposition[hangikolonunustunde] = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (kullanicidurum.oyunsirasikimde != PhotonNetwork.player.ID)
        {
            // Returns the piece to "istaka" at its start position and keeps its cell marked
            // occupied.
            transform.parent = GameObject.Find("istaka").transform;
            transform.position = donulecekkonum;
            dropzone.slotposition[dropzone.ayrilmadanoncekikolon] = true;
            return;
        }
        else
            transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Removes every child of "gecici" on each drag end, before the turn check, so this runs
        // even when the drop is rejected.
        Transform gecici = GameObject.Find("gecici").transform;
        foreach (Transform child in gecici)
        {
            Destroy(child.gameObject);
        }

        if (kullanicidurum.oyunsirasikimde != PhotonNetwork.player.ID)
        {
            transform.parent = GameObject.Find("istaka").transform;
            transform.position = donulecekkonum;
            dropzone.slotposition[dropzone.ayrilmadanoncekikolon] = true;
            return;
        }
        int hangikolonabirakildi = dropzone.hangikolonabirakildi(transform.position.x, transform.position.y);
        dikey = dropzone.bulundugusatir(hangikolonabirakildi);
        yatay = dropzone.bulundugusutun(hangikolonabirakildi);
        
        if (kullanicidurum.oyunsirasikimde != PhotonNetwork.player.ID)
        {
            transform.parent = GameObject.Find("istaka").transform;
            transform.position = donulecekkonum;
            dropzone.slotposition[dropzone.ayrilmadanoncekikolon] = true;
            return;
        }

        // Rejects a drop on an occupied cell, on the piece's own cell or more than two cells away on
        // either axis. The origin is re-marked occupied, undoing its release in OnBeginDrag.
        if (dropzone.slotposition[hangikolonabirakildi] == true || hangikolonabirakildi == oncekikolonno || Mathf.Abs(oncekidikey - dikey) > 2 || Mathf.Abs(oncekiyatay - yatay) > 2)
        {

            transform.parent = GameObject.Find("istaka").transform;
            transform.position = donulecekkonum;
            dropzone.slotposition[dropzone.ayrilmadanoncekikolon] = true;
            oyunekrani.uyarimesajigoster("Bu Alana Oynayamazsın!");
            Debug.Log("Bu Alana Oyanayamazsınız!");



        }
        else
        {
            // True when the piece moves exactly one cell, orthogonally or diagonally. For example,
            // from row 3, column 3 to row 4, column 4 the differences are 1 and 1. A drop at row
            // 5, column 4 has differences 2 and 1, so it takes the else branch.
            if (((Mathf.Abs(oncekidikey - dikey) == 1 && Mathf.Abs(oncekiyatay - yatay) == 1) || (Mathf.Abs(oncekidikey - dikey) == 0 && Mathf.Abs(oncekiyatay - yatay) == 1) || (Mathf.Abs(oncekidikey - dikey) == 1 && Mathf.Abs(oncekiyatay - yatay) == 0)))
            {
                         dropzone.tektasolustur(PhotonNetwork.player.ID,oncekikolonno);
                tasdurum.skorguncelle();
            }
            else { 
                // A two-cell move empties the origin cell entirely: it clears the tas state, the
                // slot transform, the index and the occupancy flag.
                tasdurum.tasdurumguncelle(oncekikolonno, 0);
                tasdurum.skorguncelle();
                dropzone.slotlar[oncekikolonno] = null;
                dropzone.hangikolondahangitas[oncekikolonno] = 0;
                dropzone.slotposition[oncekikolonno] = false;

            }
            transform.parent = GameObject.Find("istaka").transform;
            dropzone.slotlar[hangikolonabirakildi] = transform;
            // Snaps the piece to the cell's screen position. With Screen.width 800, column 2 and
            // row 3, x is 73 + 2·94.2 = 261.4 and y is 949 − 3·82.3 = 702.1. Note that
            // Screen.width*73/800 uses integer division.
            dropzone.slotlar[hangikolonabirakildi].position = new Vector2(+Screen.width * 73 / 800 + yatay * (Screen.width * 94.2f / 800f), Screen.width * (949 - dikey * 82.3f) / 800);
            dropzone.slotlar[hangikolonabirakildi].name = "" + hangikolonabirakildi;
            dropzone.hangikolondahangitas[hangikolonabirakildi] = hangikolonabirakildi;
            dropzone.slotposition[hangikolonabirakildi] = true;
            // The turn passes to the opponent before the move is sent, so later drags by this
            // player are rejected.
            kullanicidurum.oyunsirasikimde = PlayerPrefs.GetInt("rakipid");
            oyunekrani.digeroyuncuyesilcizgi(PlayerPrefs.GetInt("rakipid"));
            tasdurum.tasdurumguncelle(hangikolonabirakildi, PhotonNetwork.player.ID);

            if (PlayerPrefs.GetString("Botlamioynuyoruz", "hayir") == "hayir")
            {
                realtime.hamle(PhotonNetwork.player.ID, hangikolonabirakildi,oncekikolonno);
            }
            else
            {
                yapayzeka.hamlehazirlik();
            }
       


            dropzone.RakipDonustur(hangikolonabirakildi);
            tasdurum.skorguncelle();
            Debug.Log("birakilan kolon = " + hangikolonabirakildi+" yatay="+yatay+","+dikey);
            // The game-end notice goes over the network only when not playing against the bot.
            if (tasdurum.oyunbitiyormu()==true && PlayerPrefs.GetString("Botlamioynuyoruz", "hayir") == "hayir")
            { realtime.elbitti(PhotonNetwork.player.ID); }
        }
    }
}
