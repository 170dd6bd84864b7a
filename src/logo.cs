using UnityEngine;

//title logo ekranı
public class logo : MonoBehaviour {

	void Start () {
		if(Screen.height<540)  logoSize=Screen.height;
		else logoSize=540;
		
		Time.timeScale=1;
		
		Invoke("fadeOut",4);
	}//end of main

	void OnGUI () {
		if(fadeOutNow)
			GUI.Label(new Rect(30,Screen.height-45,100,50),"Loading...");
			
		    Color c = GUI.color;
		    c.a = logoAlphaVal;
		    GUI.color = c;
		    GUI.DrawTexture (new Rect (Screen.width - logoSize >> 1, Screen.height - logoSize >> 1, logoSize, logoSize), logoImage);
		    c = GUI.color;
		    c.a = 1;
		    GUI.color = c;
	}//end of ongui
	private int logoSize;

	public Texture2D logoImage;

	private float logoAlphaVal;
	private bool fadeOutNow;

	void Update () {//fade in & fade out using alpha val..
		
		if(Time.timeSinceLevelLoad>0.2f){
		if(!fadeOutNow){//fadeout flag
			if(logoAlphaVal<1) logoAlphaVal+=1.5f*Time.deltaTime;
		}else{
			logoAlphaVal-=1.5f*Time.deltaTime;
		}//end of fade flag
		}//end of wake activity timer filter
		
			if (Input.GetKeyDown (KeyCode.Space)) { 
				CancelInvoke("fadeOut");
				fadeOut();
			}//end of space key listener
	}//end of update

	void fadeOut(){
		fadeOutNow=true;
		
				Invoke("loadStartUp",0.6f);//fontlar gorunmeden normal yuklenme
	}//end of fadeout

	void loadStartUp(){
		Application.LoadLevel("startup");
	}//end of loadstartup
}
