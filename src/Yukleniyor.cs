using UnityEngine;

public class Yukleniyor : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaling by Time.deltaTime keeps the spin rate steady whatever the frame rate.
		transform.Rotate (new Vector3(transform.rotation.x, transform.rotation.y, transform.rotation.x - 300 * Time.deltaTime));
	}
}
