using UnityEngine;

public class DiagonalChanger : MonoBehaviour
{

    private static float coeficientDiagonali = 0;

    private void Start()
    {
        Camera cam = GetComponent<Camera>();
        if (coeficientDiagonali == 0)
        {
            coeficientDiagonali = (float)Screen.width / Screen.height;
        }
        if (coeficientDiagonali < 1.4f)
        {
            cam.GetComponent<Camera>().fieldOfView = 70;
        }
        else if (coeficientDiagonali < 1.65f)
        {
            cam.GetComponent<Camera>().fieldOfView = 65;
        }
    }
}
