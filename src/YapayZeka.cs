/*
 * Plays the opponent's turn as a bot on an 80-slot board, using the id stored under "rakipid", and
 * sends the chosen move through RealTime, DropZone and TasDurum. After a one-second delay it lists
 * the bot's pieces and tries up to three passes over shuffled lists. The first pass looks for the
 * empty target that touches the most of the local player's pieces, the second for any one-step
 * target and the third for any two-step target; if none is found, the hand ends. Candidates travel
 * as '|'-joined index strings. hamlehazirlik resets the per-turn best-move fields and has to start
 * each turn.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using UnityEngine.UI;
using System;
using GooglePlayGames.BasicApi;
using System.Collections.Generic;

public class YapayZeka : MonoBehaviour 
{
	TasDurum tasdurum;
	DropZone dropzone;
	RealTime realtime;
	/// <summary>
	/// Highest contact count found this turn; a target replaces the best only when it beats this
	/// strictly, so starting from 0 a target with no contact is never chosen in the first pass.
	/// </summary>
	int rakipleencoktemassayisi;
    /// <summary>
    /// The three named scene objects must exist when Start runs; GameObject.Find returns null
    /// otherwise, and GetComponent then throws.
    /// </summary>
    void Start() {
		tasdurum = GameObject.Find ("_TasDurum").GetComponent<TasDurum> ();
		dropzone = GameObject.Find ("IstakaPanel").GetComponent<DropZone> ();
		realtime = GameObject.Find ("_RealTime").GetComponent<RealTime> ();
    }

	/// <summary>
	/// Entry point for a bot turn; it clears the best-target fields so a turn can't reuse the
	/// previous turn's choice. Calling oynanabilirtaslaribulvehamleyap directly skips this reset,
	/// and the old count and target would then stay.
	/// </summary>
	public void hamlehazirlik()
	{
		rakipleencoktemasedenkolononcesi = -1;
		rakipleencoktemasedenkolon = -1;
		rakipleencoktemassayisi = 0;
		StartCoroutine (birazbeklehamleyap ());
	}
	IEnumerator birazbeklehamleyap()
	{
		yield return new WaitForSeconds(1);
		oynanabilirtaslaribulvehamleyap ();
	}
	/// <summary>
	/// Buckets used by taslarikaristir, which clears them on each call.
	/// </summary>
	string deger0 = "";
	string deger1 = "";
	string deger2 = "";
	string deger3 = "";
	string deger4 = "";
	string deger5;
	/// <summary>
	/// Bot piece slots as '|'-joined indices with no leading separator, rebuilt each turn, e.g.
	/// "4|17|52".
	/// </summary>
	string rakipoynanabilirtaslar=string.Empty;
	/// <summary>
	/// Scans all 80 slots for pieces owned by rakipid and then decides the move. If the bot has no
	/// pieces, the list is empty and every pass finds nothing, so the hand ends.
	/// </summary>
	public void oynanabilirtaslaribulvehamleyap()
	{
		rakipoynanabilirtaslar=string.Empty;
		int kactane=0;
		for (int i = 0; i < 80; i++) 
		{
			
			if (tasdurum.tasdurumu [i] == PlayerPrefs.GetInt ("rakipid")) 
			{
				
				if (kactane == 0) 
				{
					rakipoynanabilirtaslar = rakipoynanabilirtaslar + string.Empty + i;
				}else
				{
					rakipoynanabilirtaslar = rakipoynanabilirtaslar + "|" + i;
				}
				kactane++;
			}
		}
		Debug.Log ("oynanabilirtaslar="+rakipoynanabilirtaslar);
		rakiptemaslari();
	}
	/// <summary>
	/// Source and target slot of the best contact move; -1 means none has been found yet.
	/// </summary>
	int rakipleencoktemasedenkolononcesi = -1;
	int rakipleencoktemasedenkolon = -1;
	/// <summary>
	/// For each bot piece and each empty slot it can reach, counts the neighbouring slots of that
	/// target that hold the local player's pieces. Because the lists are shuffled, a tie between
	/// equal counts goes to whichever came first in that random order.
	/// </summary>
	public void rakiptemaslari()
	{
		string[] oyuncuoynanabilirtaslar = taslarikaristir (rakipoynanabilirtaslar).Split ('|');
		foreach (string kolonsay in oyuncuoynanabilirtaslar) 
		{
			Debug.Log ("Oyuncu tasid=" + kolonsay);
			if (kolonsay != string.Empty) {
				// Targets reachable from this piece are the empty slots at any distance that
				// OynanabilirKolonlar accepts.
				string[] oynanabilirkolonlarimiz = taslarikaristir (OynanabilirKolonlar (int.Parse (kolonsay))).Split ('|');
				foreach (string a in oynanabilirkolonlarimiz) {
					Debug.Log (kolonsay + "nolu tasin oynayacağı kolon" + a);
					if (a != string.Empty) {
						string[] degerler = taslarikaristir (OynanabilirKolonlarRakipTaslaBirlikte (int.Parse (a))).Split ('|');
						int bulunantemastassayisi = 0;
						foreach (string temastasid in degerler) {
							if (temastasid != string.Empty) {
								// The neighbour list also contains empty slots, so only filled
								// slots owned by the local player are counted.
								if (dropzone.slotposition [int.Parse (temastasid)] == true && tasdurum.tasdurumu [int.Parse (temastasid)] == PhotonNetwork.player.ID) {
									Debug.Log ("Rakiple temas bulundu--------------------------" + a + "," + temastasid);
									bulunantemastassayisi++;
								}
							}
						}
						Debug.Log (rakipleencoktemassayisi + "--" + bulunantemastassayisi);
						// The comparison is strict: counts of 2, 3, 3 keep the first target with
						// 3.
						if (rakipleencoktemassayisi < bulunantemastassayisi) {
							rakipleencoktemassayisi = bulunantemastassayisi;
							rakipleencoktemasedenkolon = int.Parse (a);
							rakipleencoktemasedenkolononcesi = int.Parse (kolonsay);
							Debug.Log ("temas sayisi öncekinden çok");
						}
					}
				}
			}

		}
		// A value still at -1 means no reachable target touches a player piece, so the code falls
		// back to plain moves.
		if (rakipleencoktemasedenkolon == -1) 
		{
			Debug.Log ("TEMASSS YOKKKKKKKKKKKKKKKKKKKKK");
			string[] oyuncuoynanabilirtaslar1 = taslarikaristir (rakipoynanabilirtaslar).Split ('|');
			bool bulundubiradim = false;
			// Moves the first shuffled piece that has an empty one-step target there, as type 0.
			// The break leaves the inner loop, and the flag check leaves the outer one.
			foreach (string ilktasid in oyuncuoynanabilirtaslar1) {
				if (ilktasid != string.Empty) {
					string oynanabilirkolonlarimiz11 = OynanabilirKolonlarBirAdim (int.Parse (ilktasid));
					if (oynanabilirkolonlarimiz11 != string.Empty) {
						string[] oynanabilirkolonlarimiz1 = taslarikaristir (oynanabilirkolonlarimiz11).Split ('|');
						foreach (string a1 in oynanabilirkolonlarimiz1) {
							if (a1 != string.Empty) {
								bulundubiradim = true;
								hamleyap (int.Parse (ilktasid), int.Parse (a1), 0);
								break;
							}
						}
					}
					if (bulundubiradim) {
						break;
					}
				}
			}
			// Reached only when no piece has a one-step target; the same search runs for distance
			// 3 or 1000, as type 1.
			if (!bulundubiradim) {
				string[] oyuncuoynanabilirtaslar2 = taslarikaristir (rakipoynanabilirtaslar).Split ('|');
				bool bulunduikiadim = false;
				foreach (string kolonsay12 in oyuncuoynanabilirtaslar2) {
					if (kolonsay12 != string.Empty) {
						string oynanabilirkolonlarimiz12 = OynanabilirKolonlarikiAdim (int.Parse (kolonsay12));
						if (oynanabilirkolonlarimiz12 != string.Empty) {
							string[] oynanabilirkolonlarimiz2 = taslarikaristir (oynanabilirkolonlarimiz12).Split ('|');
							foreach (string a2 in oynanabilirkolonlarimiz2) {
								if (a2 != string.Empty) {
									bulunduikiadim = true;
									hamleyap (int.Parse (kolonsay12), int.Parse (a2), 1);
									break;
								}
							}
						}
						if (bulunduikiadim) {
							break;
						}
					}
				}
				// No piece can move. The hand goes to rakipid when the number shown in mevcuttas1
				// is below the one in mevcuttas2, and to the local player otherwise, ties
				// included. Both texts must parse as integers, or int.Parse throws.
				if (!bulunduikiadim) {
					//işlem yok kaybet yada kazan
					if (int.Parse (GameObject.Find ("mevcuttas1").GetComponent<Text> ().text) < int.Parse (GameObject.Find ("mevcuttas2").GetComponent<Text> ().text)) {
						realtime.elbittigelen (PlayerPrefs.GetInt ("rakipid"));
					} else {
						realtime.elbittigelen (PhotonNetwork.player.ID);
					}
					Debug.Log ("HAMLE KALMADı OYUNU BiTiR");
				}
			}
		} else 
		{
			// A contact move is sent with type -1.
			hamleyap (rakipleencoktemasedenkolononcesi, rakipleencoktemasedenkolon, -1);
			Debug.Log ("TEMASSS VARRRRRR");
		}
		Debug.Log ("En çok temas eden kolon = "+ rakipleencoktemasedenkolon + "," + rakipleencoktemassayisi);
	}
	/// <summary>
	/// Applies a bot move: oncekikolon is the source slot, kolon the target, and hamletipi is only
	/// logged. RealTime gets the target before the source, each passed through hamlesimetri, and
	/// then DropZone.RakipDonusturBot runs on the target before the score refresh.
	/// </summary>
	public void hamleyap(int oncekikolon,int kolon,int hamletipi)
	{
		Debug.Log ("hamle yapıldı oncekikolon = "+oncekikolon + "  kolon="+kolon+",hamletipi="+hamletipi);
		realtime.hamlegelen (PlayerPrefs.GetInt ("rakipid"), realtime.hamlesimetri (kolon), realtime.hamlesimetri (oncekikolon));
		dropzone.RakipDonusturBot (kolon);
		tasdurum.skorguncelle ();
		// A move that fills the board or takes the player's last piece leaves the player no move, so
		// the hand ends here, won as when the bot has no move.
		if (tasdurum.oyunbitiyormu ()) {
			// If the player has fewer pieces than the bot, the hand goes to rakipid; equal counts
			// go to the local player.
			realtime.elbittigelen (tasdurum.tassayisi (PhotonNetwork.player.ID) < tasdurum.tassayisi (PlayerPrefs.GetInt ("rakipid")) ? PlayerPrefs.GetInt ("rakipid") : PhotonNetwork.player.ID);
		}
	}
	/// <summary>
	/// Returns the empty slots at distance 1, 2, 3, 1000 or 1200 from kolonsayi, which is the union
	/// of the one-step and two-step sets, as '|'-joined indices or an empty string.
	/// </summary>
	public string OynanabilirKolonlar(int kolonsayi)
	{
		string oynanabilirkolonlarlistesi = string.Empty;
		int kactaneklendi = 0;
		for (int i=0;i<80;i++)
		{
			int uzaklik = dropzone.ikikolonarasiuzaklik(i, kolonsayi);
			if ( uzaklik==1 || uzaklik==2 ||uzaklik==3 || uzaklik==1000||uzaklik==1200 )
			{
				if (dropzone.slotposition [i] == false) {
					if (kactaneklendi == 0) 
					{
						oynanabilirkolonlarlistesi = oynanabilirkolonlarlistesi + string.Empty + i;
					} else 
					{
						oynanabilirkolonlarlistesi = oynanabilirkolonlarlistesi + "|" + i;
					}
					kactaneklendi++;
				}
			}
		}
		return oynanabilirkolonlarlistesi;
	}
	/// <summary>
	/// Returns the neighbours of a target at distance 1, 2 or 1200 that are empty or held by the
	/// local player; the caller then keeps only the filled ones.
	/// </summary>
	public string OynanabilirKolonlarRakipTaslaBirlikte(int kolonsayi)
	{
		string oynanabilirkolonlarlistesi = string.Empty;
		int kactaneklendi = 0;
		for (int i=0;i<80;i++)
		{
			int uzaklik = dropzone.ikikolonarasiuzaklik(i, kolonsayi);
			if ( uzaklik==1 || uzaklik==2 || uzaklik==1200 )
			{
				if (dropzone.slotposition [i] == false || tasdurum.tasdurumu[i]==PhotonNetwork.player.ID) {
					if (kactaneklendi == 0) 
					{
						oynanabilirkolonlarlistesi = oynanabilirkolonlarlistesi + string.Empty + i;
					} else 
					{
						oynanabilirkolonlarlistesi = oynanabilirkolonlarlistesi + "|" + i;
					}
					kactaneklendi++;
				}
			}
		}
		Debug.Log ("oynanabilirkutular"+oynanabilirkolonlarlistesi);
		return oynanabilirkolonlarlistesi;
	}
	/// <summary>
	/// One-step targets are the empty slots at distance 1, 2 or 1200.
	/// </summary>
	public string OynanabilirKolonlarBirAdim(int kolonsayi)
	{
		string oynanabilirkolonlarlistesi = string.Empty;
		int kactaneklendi = 0;
		for (int i=0;i<80;i++)
		{
			
			int uzaklik = dropzone.ikikolonarasiuzaklik(i, kolonsayi);
			if ( uzaklik==1 || uzaklik==2 || uzaklik==1200 )
			{
				if (dropzone.slotposition [i] == false) {
					if (kactaneklendi == 0) 
					{
						oynanabilirkolonlarlistesi = oynanabilirkolonlarlistesi + string.Empty + i;
					} else 
					{
						oynanabilirkolonlarlistesi = oynanabilirkolonlarlistesi + "|" + i;
					}
					kactaneklendi++;
				}
			}
		}
		return oynanabilirkolonlarlistesi;
	}
	/// <summary>
	/// Two-step targets are the empty slots at distance 3 or 1000.
	/// </summary>
	public string OynanabilirKolonlarikiAdim(int kolonsayi)
	{
		string oynanabilirkolonlarlistesi = string.Empty;
		int kactaneklendi = 0;
		for (int i=0;i<80;i++)
		{
			
			int uzaklik = dropzone.ikikolonarasiuzaklik(i, kolonsayi);
			if ( uzaklik==3 || uzaklik==1000 )
			{
				if (dropzone.slotposition [i] == false) {
					if (kactaneklendi == 0) 
					{
						oynanabilirkolonlarlistesi = oynanabilirkolonlarlistesi + string.Empty + i;
					} else 
					{
						oynanabilirkolonlarlistesi = oynanabilirkolonlarlistesi + "|" + i;
					}
					kactaneklendi++;
				}
			}
		}
		return oynanabilirkolonlarlistesi;
	}
	/// <summary>
	/// Reorders items by dropping each into one of five buckets and joining the buckets, so items
	/// sharing a bucket keep their order. For example, "3|7|9" with draws 2, 0, 2 gives "|7" and
	/// "|3|9", joined as "|7|3|9" and returned as "7|3|9". An empty input becomes "|" and returns
	/// an empty string.
	/// </summary>
	public string taslarikaristir (string gelen)
	{
		string[] gelenler = gelen.Split ('|');
        deger0 = "";
        deger1 = "";
        deger2 = "";
        deger3 = "";
        deger4 = "";
		foreach (string a in gelenler) {
			
			// In the int overload the maximum is exclusive, so draws run from 0 to 4 and every
			// item lands in a bucket.
			int random = UnityEngine.Random.Range (0, 5);

			if (random == 0) {

				deger0 = deger0 + "|" + a;
			} else if (random == 1) {

				deger1 = deger1 + "|" + a;
			} else if (random == 2) {

				deger2 = deger2 + "|" + a;
			} else if (random == 3) {

				deger3 = deger3 + "|" + a;
			} else if (random == 4) {

				deger4 = deger4 + "|" + a;
			} 
		}
		string hepsi = deger0 + deger1 + deger2 + deger3 + deger4;
		// Drops the leading separator that every bucket entry starts with.
		return hepsi.Substring(1,hepsi.Length-1);
	}
}
