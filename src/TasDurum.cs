using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Who owns each of the 80 cells (cell = row*8 + column): the owner's player id, 0 when empty.
/// </summary>
public class TasDurum : MonoBehaviour
{
    public int[] tasdurumu = new int[80];

    // Awake runs before DropZone.Start lays the pieces from this state.
    void Awake()
    {
        baslangicdurumu();
    }

    void Start()
    {
        skorguncelle();
    }

    /// <summary>
    /// The starting state: the local player's pieces in the bottom corners, the opponent's in the
    /// top corners.
    /// </summary>
    public void baslangicdurumu()
    {
        for (int i = 0; i < 80; i++)
        {
            tasdurumu[i] = 0;
        }
        tasdurumu[72] = PhotonNetwork.player.ID;
        tasdurumu[79] = PhotonNetwork.player.ID;
        tasdurumu[0] = PlayerPrefs.GetInt("rakipid");
        tasdurumu[7] = PlayerPrefs.GetInt("rakipid");
    }

    public void tasdurumguncelle(int kolon, int oyuncuid)
    {
        tasdurumu[kolon] = oyuncuid;
    }

    /// <summary>
    /// How many cells the player owns; with 0, how many are empty.
    /// </summary>
    public int tassayisi(int oyuncuid)
    {
        int sayi = 0;
        for (int i = 0; i < 80; i++)
        {
            if (tasdurumu[i] == oyuncuid)
                sayi++;
        }
        return sayi;
    }

    /// <summary>
    /// Writes both players' piece counts, as plain numbers, into mevcuttas1 (the local player) and
    /// mevcuttas2 (the opponent).
    /// </summary>
    public void skorguncelle()
    {
        GameObject.Find("mevcuttas1").GetComponent<Text>().text = string.Empty + tassayisi(PhotonNetwork.player.ID);
        GameObject.Find("mevcuttas2").GetComponent<Text>().text = string.Empty + tassayisi(PlayerPrefs.GetInt("rakipid"));
    }

    /// <summary>
    /// true when no cell is empty or a player has no piece left.
    /// </summary>
    public bool oyunbitiyormu()
    {
        return tassayisi(0) == 0 || tassayisi(PhotonNetwork.player.ID) == 0 || tassayisi(PlayerPrefs.GetInt("rakipid")) == 0;
    }
}
