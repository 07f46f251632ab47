using UnityEngine;

public class KullaniciDurum : MonoBehaviour
{
    /// <summary>
    /// The id of the player whose turn it is.
    /// </summary>
    public int oyunsirasikimde;

    void Awake()
    {
        sirayibaslat();
    }

    /// <summary>
    /// A hand starts with the lower of the two ids.
    /// </summary>
    public void sirayibaslat()
    {
        oyunsirasikimde = System.Math.Min(PhotonNetwork.player.ID, PlayerPrefs.GetInt("rakipid"));
    }
}
