/*
 * Spawns obstacles ahead while the next position is within 20 units in z, either an easy one 10
 * units on at a random height or a 20-unit one from pregradi_20m.
 */
using UnityEngine;

public class world : MonoBehaviour {

	// Use this for initialization
	public Transform pregrada_easy;
	public Transform[] pregradi_20m;
	float oldd;
	Vector3 pos = new Vector3(0,-3,15);
	int rand_vibora;
	int rand_vibora_old;
	int cube_col;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.z + 20 > pos.z){
			cube_col++;
			// The first five spawns are always easy; after that a 20-unit obstacle has a one in
			// five chance.
			if(cube_col>5){
				rand_vibora = Random.Range(0,5);
			}else{
				rand_vibora = 2;
			}
			// After a 20-unit obstacle, an extra 10 units are added as a gap.
			if(rand_vibora_old == 0){
				pos.z+=10;
			}
			if(rand_vibora != 0){
				pos.z+=10;
				pos.y = Random.Range(-0.5f,-4.5f);
				// Re-rolls once if within 1 of the last height and again if within 0.5, spreading
				// heights.
				if(pos.y < oldd+1 && pos.y > oldd-1){
					pos.y = Random.Range(-0.5f,-4.5f);
				}
				if(pos.y < oldd+0.5f && pos.y > oldd-0.5f){
					pos.y = Random.Range(-0.5f,-4.5f);
				}
				oldd = pos.y;
				Instantiate(pregrada_easy,pos,Quaternion.identity);
			}else{
				spawnPregrad20m();
			}
			rand_vibora_old = rand_vibora;
		}
	}

	void spawnPregrad20m()
	{

		pos.z+=20;
		pos.y = Random.Range(-2f,-3f);
		// Before the tenth spawn only the first two 20-unit prefabs are used.
		if(cube_col<10){
			Instantiate(pregradi_20m[Random.Range(0,2)],pos,Quaternion.identity);
		}else{
			Instantiate(pregradi_20m[Random.Range(0,pregradi_20m.Length)],pos,Quaternion.identity);
		}
	}
}
