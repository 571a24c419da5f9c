/*
 * Widens the attached camera's view on narrower screens, using a width-to-height ratio computed
 * once and shared by all instances.
 */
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
        // For example, 4:3 gives 1.33 and so 70, 16:10 gives 1.6 and so 65, and 16:9 gives 1.78,
        // which leaves the camera's own value.
        if (coeficientDiagonali < 1.4f)
        {
            cam.fieldOfView = 70;
        }
        else if (coeficientDiagonali < 1.65f)
        {
            cam.fieldOfView = 65;
        }
    }
}
