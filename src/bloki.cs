/*
 * At start, stacks 329 obstacle blocks at x 2.5, one every 3 units upward from y -1, naming each
 * by its index. The first nachalo blocks come only from blok4 and blok5; later ones come from all
 * five prefabs.
 */
using UnityEngine;

public class bloki : MonoBehaviour {

	public Transform blok1;
	public Transform blok2;
	public Transform blok3;
	public Transform blok4;
	public Transform blok5;
	Transform pregr;
	int nachalo;
	float ygrik = -1;
	// Use this for initialization
	void Start () {
		// Integer range, so 4, 5 or 6 opening blocks.
		nachalo = Random.Range (4,7);
		for(int i=0;i<329;i++){
			int rand;
			if(nachalo > i)
			{
				// Truncation yields 0, 1 or 2, with 2 covering only 0.8 of the span; both 1 and 2
				// pick blok5.
				rand = (int)Random.Range(0.0f,2.8f);
				if(rand == 0){
					pregr = Instantiate(blok4,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}else if(rand == 1){
					pregr = Instantiate(blok5,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}else if(rand == 2){
					pregr = Instantiate(blok5,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}
			}else{
				// Truncation yields 0 to 5, with 5 covering only 0.8 of the span; both 4 and 5
				// pick blok5.
				rand = (int)Random.Range(0.0f,5.8f);
				if(rand == 0){
					pregr = Instantiate(blok1,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}else if(rand == 1){
					pregr = Instantiate(blok2,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}else if(rand == 2){
					pregr = Instantiate(blok3,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}else if(rand == 3){
					pregr = Instantiate(blok4,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}else if(rand == 4){
					pregr = Instantiate(blok5,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}else if(rand == 5){
					pregr = Instantiate(blok5,new Vector3(2.5f,ygrik,0),Quaternion.identity);
				}
			}
			// Index names such as "17" let Back_to_menu find and destroy each block.
			pregr.name = i.ToString ();
			// Block i sits at y = -1 + 3i, so block 10 is at 29.
			ygrik+=3f;
		}
	}
}
