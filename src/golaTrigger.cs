using UnityEngine;

public class golaTrigger : MonoBehaviour {

	//golaErrorObj, ustunde top varken olusan collider'dir...
	//eğer o collider golun collideri ile trigger edilirse kırmızı bir uyarı veriliyor..
	//hatta ustüne top koyulması engelleniyor...
	
	//icinde collisiondan baska top varsa... cikana kadar renderi kapatma isi beklemeli...
	private Collider collidingAnother;
	
	private GameObject golaErrorObj;
	
	

	void Start () {
		golaErrorObj = GameObject.Find("gola/golaError");
		golaErrorObj.renderer.enabled=false;
	}

	void Update(){
		if(!ballScript.strikerPlaceble){
			//throb etkisi... kirmizi kirmizi yanıp soner...
			float t = Mathf.PingPong(Time.time, 0.2f) / 0.2f;
			Color c = golaErrorObj.renderer.material.color;
			c.a = t;
			golaErrorObj.renderer.material.color = c;
		}else{}
	}//end of update

	//sadece bekleme aninda (ballIsStanding adli bool degeri ile kontrol ediyorum bunu) kontrol aktif...
	void OnTriggerEnter (Collider collision) {
		if(ballScript.ballIsStanding){
			//eger objenin tagi ballTag ise -yani efendim topsa..
			if(collision.collider.tag=="ballTag"){
				//collider triggerlaninca ilk adımda strikerPlaceble degiskeni false oluyor...
				ballScript.strikerPlaceble=false;
				
				//artik golaErrorObj'yu gorunur hale getiriyoruz...
				golaErrorObj.renderer.enabled=true;
			}else{}
		}else{}
	}//end of ontriggerenter

	void OnTriggerStay(Collider collision) {
		if(ballScript.ballIsStanding){
			collidingAnother=null;
			//eger objenin tagi ballTag ise -yani efendim topsa..
			if(collision.collider.tag=="ballTag"){
				collidingAnother=collision;
			}else{}
		}else{}
	}//end of ontriggerstay
	
	void OnTriggerExit(Collider collision) {
		if(ballScript.ballIsStanding){
			//eger objenin tagi ballTag ise -yani efendim topsa..
		if(collision.collider.tag=="ballTag"){
				if(!collidingAnother || collidingAnother==collision){
					ballScript.strikerPlaceble=true;
					
					//artik golaErrorObj'yu gorunmez hale getiriyoruz...
					golaErrorObj.renderer.enabled=false;
				}
		}else{}
		}else{}
	}//end of ontriggerexit
}
