/*
 * Builds the level ahead. Start places two copies of the first easy block at z -15 and 15,
 * labelled 0 and 1. Update adds one block 30 units further on each time this object's z plus 55
 * passes the last spawn point. The first five spawned blocks are easy, the next five mix easy and
 * medium, and later ones may also be hard.
 */
using UnityEngine;
using UnityEngine.UI;

public class world_spider: MonoBehaviour {

    [SerializeField] GameObject[] world_Eesy, world_Medium, world_High;
    private Transform pregr; 
    /// <summary>
    /// pos is the z of the last placed block, starting at the second start block; kolvo_w counts
    /// the blocks spawned since then.
    /// </summary>
    private int pos = 15, kolvo_w;



	void Start () {
        
        pregr = Instantiate(world_Eesy[0].transform, new Vector3(0f, 0f, -15f), Quaternion.identity);
        pregr.GetChild(0).GetChild(0).GetComponent<Text>().text = "0";
        pregr = Instantiate(world_Eesy[0].transform, new Vector3(0f, 0f, 15f), Quaternion.identity);
        pregr.GetChild(0).GetChild(0).GetComponent<Text>().text = "1";

    }
	
	
	void Update () {
	
       // At z 0, 55 > 15, so a block goes to 45; only one block is added per frame.
       if (transform.position.z + 55 > pos)
        {
            {
                pos += 30;

                    // Index 0 of each array is never picked here, because the integer Random.Range
                    // starts at 1 and excludes Length.
                    if (kolvo_w < 5) pregr = Instantiate(world_Eesy[Random.Range(1, world_Eesy.Length)].transform, new Vector3(0f, 0f, pos), Quaternion.identity);
                    else if (kolvo_w < 10)
                    {
                        // The cast truncates, giving 0 below 1, which covers 0.75 of the 1.75
                        // range: about 43% easy and 57% medium.
                        int rand_vibora = (int)Random.Range(0.25f, 2f);
                        if (rand_vibora == 0) pregr = Instantiate(world_Eesy[Random.Range(1, world_Eesy.Length)].transform, new Vector3(0f, 0f, pos), Quaternion.identity);
                        else pregr = Instantiate(world_Medium[Random.Range(1, world_Medium.Length)].transform, new Vector3(0f, 0f, pos), Quaternion.identity);
                    }
                    else
                    {
                        // Gives 0 for 0.5-1, 1 for 1-2 and higher otherwise: about 18% easy, 36%
                        // medium and 45% hard.
                        int rand_vibora2 = (int)Random.Range(0.5f, 3.25f);
                        if (rand_vibora2 == 0) pregr = Instantiate(world_Eesy[Random.Range(1, world_Eesy.Length)].transform, new Vector3(0f, 0f, pos), Quaternion.identity);
                        else if(rand_vibora2 == 1) pregr = Instantiate(world_Medium[Random.Range(1, world_Medium.Length)].transform, new Vector3(0f, 0f, pos), Quaternion.identity);
                        else pregr = Instantiate(world_High[Random.Range(1, world_High.Length)].transform, new Vector3(0f, 0f, pos), Quaternion.identity);
                    }
                NumerovkaBlokov();
                kolvo_w++;
            }
        }
	}

    void NumerovkaBlokov ()
    {
        // Adding 2 continues the numbering after the two start blocks, so the first spawned block
        // reads 2.
        pregr.GetChild(0).GetChild(0).GetComponent<Text>().text = (kolvo_w + 2).ToString();
    }
}
