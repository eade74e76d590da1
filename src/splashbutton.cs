using UnityEngine;

public class splashbutton : MonoBehaviour {
OTSprite _sprite;
int _grados=20;

	void Awake () {
		
	}
	// Use this for initialization
	void Start (){
		AdmobAd.Instance().ShowInterstitialAd();
		_sprite=GetComponent<OTSprite>();
	}
	// Update is called once per frame
	void Update () {
	
		// Wrapping between 20 and 160 degrees keeps alpha above about 0.34, so the button pulses
		// but never vanishes.
		if(_grados>160){_grados=20;}
		_sprite.alpha=Mathf.Sin(_grados*Mathf.PI/180);
		_grados+=2;
	}
	void OnMouseDown(){
		Application.LoadLevel("Game_Menu");
	}

}
