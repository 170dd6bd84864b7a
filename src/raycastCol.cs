using UnityEngine;

public class raycastCol : MonoBehaviour {
	
	//toplar ya da gola yerlestirilirken ballScript bu degeri true yapiyor...
	//o sure boyunca bu objenin collideri kapali kaliyor, delikler hicbir seyi saymiyor...
	public static bool disableCol;
	
	void Update()
	{
		collider.enabled=!disableCol;
	}

}
