/*
 * Each frame, moves the camera onto the target's x and y, clamped between the Minimo and Maximo
 * bounds, while keeping the camera's own z.
 */
using UnityEngine;

public class Camera_Principal : MonoBehaviour
{
    public float velocidadecamera;
    public float MaximoX;
    public float MinimoX;
    public float MaximoY;
    public float MinimoY;
    public Transform alvo;

    void Update()
    {
        transform.position = new Vector3(Mathf.Clamp(alvo.position.x, MinimoX, MaximoX), Mathf.Clamp(alvo.position.y, MinimoY, MaximoY), transform.position.z);


    }
}
