/*
 * Picks the opening panel from flags on the RAM object's config: a splash visit shows an
 * interstitial ad and fades this sprite in and out before revealing the title; otherwise the menu
 * or scores panel replaces this object's parent.
 */
using UnityEngine;

public class fade_exm : MonoBehaviour {
	float _grados;
	OTSprite _splash;
	public GameObject gamaMenu,gameScores,support,title;
	config myconfig;
	
	void Awake(){
		AdmobAd.Instance().LoadInterstitialAd(true);
		myconfig= GameObject.Find("RAM").GetComponent<config>();
		if(myconfig.splash){
			AdmobAd.Instance().ShowInterstitialAd();
			myconfig.splash=false;
		}else{
			if(myconfig.back){
				myconfig.back=false;
				gamaMenu.SetActive(true); 
				transform.parent.gameObject.SetActive(false);
			}else{
				if(myconfig.answReturn || !myconfig.answReturn){
					gameScores.SetActive(true);
					transform.parent.gameObject.SetActive(false);
				}
				
			}
		}
	}

	// Use this for initialization
	void Start () {
		_splash=GetComponent<OTSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if(_grados>180){
			title.SetActive(true);
			transform.parent.gameObject.SetActive(false);
		}

		// Alpha follows a sine over 0 to 180 degrees, one degree per frame: 0 at 0, 1 at 90, back
		// to 0 at 180.
		_splash.alpha=Mathf.Sin(_grados*Mathf.PI/180);
		_grados+=1f;
	}
}
