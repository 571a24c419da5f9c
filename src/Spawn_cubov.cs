/*
 * Spawns cubes every 5 units and background sections every 40 units ahead of this object's x
 * position, mixing in harder kinds further right. Each Update adds at most one cube and one
 * section.
 */
using UnityEngine;

public class Spawn_cubov : MonoBehaviour {
	
	public Transform qub;
	public Transform qub_re;
	public Transform qub_bl;
	public Transform fon;
	private float spawnpos = 10;
	private float spawnpos2;
	public Transform[] re;
	public Transform[] bl;
	public Transform[] ye;
	public Transform[] gr;
	// Use this for initialization
	void Start (){
		// The first section goes at x = 0 because spawnpos2 starts at zero; Random.Range(0, 5)
		// picks indices 0 to 4, so each array needs five entries.
		Instantiate (gr [Random.Range (0, 5)], new Vector3 (spawnpos2, 0, 2.47f), Quaternion.identity);
	}
	// Update is called once per frame
	void Update () {
		if (spawnpos < transform.position.x + 10) {
			spawnpos += 5;
			// The first cube lands at x = 15. Past 200, one cube in four is qub_re or qub_bl,
			// evenly split; past 100, one in four is qub_re.
			if(spawnpos > 200){
				if(Random.Range(0, 4) != 0){
					// The integer Random.Range leaves out its maximum, so heights run from -4 to
					// 5.
					Instantiate(qub, new Vector3(spawnpos, Random.Range(-4, 6), 1.6f), Quaternion.identity);
				}else{
					if(Random.Range(0, 2) == 0){
					Instantiate(qub_re, new Vector3(spawnpos, Random.Range(-4, 6), 1.6f), Quaternion.identity);
					}else{
						Instantiate(qub_bl, new Vector3(spawnpos, Random.Range(-4, 6), 1.6f), Quaternion.identity);
					}
				}
			}else if(spawnpos > 100){
				if(Random.Range(0, 4) != 0){
					Instantiate(qub, new Vector3(spawnpos, Random.Range(-4, 6), 1.6f), Quaternion.identity);
				}else{
					Instantiate(qub_re, new Vector3(spawnpos, Random.Range(-4, 6), 1.6f), Quaternion.identity);
				}
			}else{
				Instantiate(qub, new Vector3(spawnpos, Random.Range(-4, 6), 1.6f), Quaternion.identity);
			}
		}
		if (spawnpos2 < transform.position.x + 40) {
			spawnpos2 += 40;
			print (spawnpos2);
			// Sections step by 40: 40 and 80 use gr, 120 to 200 bl, 240 and 280 ye, 320 onward re.
			if(spawnpos2 > 300){
				Instantiate (re [Random.Range (0, 5)], new Vector3 (spawnpos2, 0, 2.47f), Quaternion.identity);
			}else if(spawnpos2 > 200){
				Instantiate (ye [Random.Range (0, 5)], new Vector3 (spawnpos2, 0, 2.47f), Quaternion.identity);
			}else if(spawnpos2 > 100){
				Instantiate (bl [Random.Range (0, 5)], new Vector3 (spawnpos2, 0, 2.47f), Quaternion.identity);
			}else{
				Instantiate (gr [Random.Range (0, 5)], new Vector3 (spawnpos2, 0, 2.47f), Quaternion.identity);
			}
		}
	}
}
