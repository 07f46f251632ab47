using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game screen: a message text, and a green line under the player whose turn it is.
/// </summary>
public class OyunEkrani : MonoBehaviour
{
    public Text uyarimesaji;
    public Image benimyesilcizgi;
    public Image rakipyesilcizgi;

    public void uyarimesajigoster(string mesaj)
    {
        uyarimesaji.text = mesaj;
    }

    public void digeroyuncuyesilcizgi(int oyuncuid)
    {
        benimyesilcizgi.enabled = oyuncuid == PhotonNetwork.player.ID;
        rakipyesilcizgi.enabled = oyuncuid != PhotonNetwork.player.ID;
    }
}
