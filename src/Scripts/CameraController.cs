using UnityEngine;

public class CameraController : MonoBehaviour
{
    public float velocidadecamera; // Essa variável receberar a velocidade da camera.
    public float MaximoX;
    public float MinimoX;
    public float MaximoY;
    public float MinimoY;
    public Transform alvo;
    public Controls playerLink;

    void Start()
    {
        // Takes the first Controls found at start; Update reads it every frame, so one must exist
        // in the scene.
        playerLink = FindObjectOfType<Controls>();
    }

    // Update is called once per frame
    void Update()
    {
        // The camera freezes where it is while the player can't walk and goes back to the clamped
        // follow when podeAndar is true again.
        if (playerLink.podeAndar == true)
        {
            transform.position = new Vector3(Mathf.Clamp(alvo.position.x, MinimoX, MaximoX), Mathf.Clamp(alvo.position.y, MinimoY, MaximoY), transform.position.z);
        }

        // A parte do código responsavel por limitar a câmera a uma certa "área" no mapa 
        // O Mathf.Clamp(alvo.position.x, MinimoX, MaximoX) limita a posição da câmera na axis X.
        // O Mathf.Clamp(alvo.position.y, MinimoY, MaximoY) limita a posição da câmera na axis Y.

    }

   
}
