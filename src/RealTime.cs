using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Talks to the other player with Photon RPCs; each sending method is paired with the handler of the
/// same name and "gelen" that receives it on the other side. Cells are sent as the sender sees the
/// board and turned with hamlesimetri where they arrive.
/// </summary>
public class RealTime : MonoBehaviour
{
    PhotonView photonView;
    DropZone dropzone;
    TasDurum tasdurum;
    KullaniciDurum kullanicidurum;
    OyunEkrani oyunekrani;

    void Start()
    {
        photonView = GetComponent<PhotonView>();
        dropzone = GameObject.Find("IstakaPanel").GetComponent<DropZone>();
        tasdurum = GameObject.Find("_TasDurum").GetComponent<TasDurum>();
        kullanicidurum = GameObject.Find("_KullaniciDurum").GetComponent<KullaniciDurum>();
        oyunekrani = GameObject.Find("_OyunEkrani").GetComponent<OyunEkrani>();
    }

    public void hamle(int oyuncuid, int kolon, int oncekikolon)
    {
        photonView.RPC("hamlegelen", PhotonTargets.Others, oyuncuid, kolon, oncekikolon);
    }

    /// <summary>
    /// The other player's move from oncekikolon to kolon, in that player's cells. A move to a
    /// neighbouring cell copies the piece; any other is a jump that empties the origin. The turn
    /// then comes back to the local player.
    /// </summary>
    [PunRPC]
    public void hamlegelen(int oyuncuid, int kolon, int oncekikolon)
    {
        kolon = hamlesimetri(kolon);
        oncekikolon = hamlesimetri(oncekikolon);
        int uzaklik = dropzone.ikikolonarasiuzaklik(kolon, oncekikolon);
        if (uzaklik != 1 && uzaklik != 2 && uzaklik != 1200)
        {
            Destroy(dropzone.slotlar[oncekikolon].gameObject);
            tasdurum.tasdurumguncelle(oncekikolon, 0);
            dropzone.slotlar[oncekikolon] = null;
            dropzone.hangikolondahangitas[oncekikolon] = 0;
            dropzone.slotposition[oncekikolon] = false;
        }
        dropzone.tektasolustur(oyuncuid, kolon);
        tasdurum.skorguncelle();
        kullanicidurum.oyunsirasikimde = PhotonNetwork.player.ID;
        oyunekrani.digeroyuncuyesilcizgi(PhotonNetwork.player.ID);
    }

    /// <summary>
    /// The same cell as the other player sees the board, turned half round.
    /// </summary>
    public int hamlesimetri(int kolon)
    {
        return 79 - kolon;
    }

    public void tassahipdegistir(int kolon, int oyuncuid)
    {
        photonView.RPC("tassahipdegistirgelen", PhotonTargets.Others, kolon, oyuncuid);
    }

    [PunRPC]
    public void tassahipdegistirgelen(int kolon, int oyuncuid)
    {
        kolon = hamlesimetri(kolon);
        tasdurum.tasdurumguncelle(kolon, oyuncuid);
        string tasrengi = oyuncuid == PhotonNetwork.player.ID ? "yesilplayer" : "kirmiziplayer";
        dropzone.slotlar[kolon].GetComponent<Image>().overrideSprite = Resources.Load<Sprite>("resimler/" + tasrengi);
        dropzone.slotlar[kolon].GetComponent<Draggable>().enabled = oyuncuid == PhotonNetwork.player.ID;
        tasdurum.skorguncelle();
    }

    /// <summary>
    /// The hand ends after oyuncuid's move: whoever has more pieces wins, a tie going to oyuncuid.
    /// </summary>
    public void elbitti(int oyuncuid)
    {
        int digeroyuncu = oyuncuid == PhotonNetwork.player.ID ? PlayerPrefs.GetInt("rakipid") : PhotonNetwork.player.ID;
        int kazanan = tasdurum.tassayisi(digeroyuncu) > tasdurum.tassayisi(oyuncuid) ? digeroyuncu : oyuncuid;
        photonView.RPC("elbittigelen", PhotonTargets.All, kazanan);
    }

    /// <summary>
    /// Shows the result, then lays out the next hand from the starting state.
    /// </summary>
    [PunRPC]
    public void elbittigelen(int kazananid)
    {
        oyunekrani.uyarimesajigoster(kazananid == PhotonNetwork.player.ID ? "Kazandın!" : "Kaybettin!");
        tasdurum.baslangicdurumu();
        foreach (Transform tas in GameObject.Find("istaka").transform)
        {
            Destroy(tas.gameObject);
        }
        dropzone.elisifirla();
        tasdurum.skorguncelle();
        kullanicidurum.sirayibaslat();
        oyunekrani.digeroyuncuyesilcizgi(kullanicidurum.oyunsirasikimde);
    }
}
