using UnityEngine;

public class eachHolesForce : MonoBehaviour {
	
	//gola deligine carpinca hizini sıfırlıyor...
	//aynı zamanda ustune bir de asagi yercekimi ivmesi veriyor...
	void OnTriggerEnter(Collider collision)
	{
		//objenin tagi ballTag ise yani o bir top ise
		//veya objenin adı gola ise (yani golun kendisi deligin dısından carpmissa)
		if((collision.collider.tag=="ballTag")||(collision.collider.name=="gola")){
			if(collision.rigidbody.velocity.magnitude>=70){
				//eger topun hızı 70den fazla ise delige alacagımız etkiyi iptal ediyoruz.
			}else{
				collision.rigidbody.velocity=Vector3.zero;
				collision.rigidbody.angularVelocity=Vector3.zero;
				Vector3 velocity = collision.rigidbody.velocity;
				velocity.y = -15;
				collision.rigidbody.velocity = velocity;
			}//end of else
		}//end of if tag ballTag
	}

}
