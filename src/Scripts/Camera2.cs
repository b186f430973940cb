using UnityEngine;

public class Camera2 : MonoBehaviour
{
    public float velocidadecamera; // Essa variável receberar a velocidade da camera.
    public float MaximoX;
    public float MinimoX;
    public float MaximoY;
    public float MinimoY;

    public Transform alvo;
    public float Posiçãox;
    public float PosiçãoxConstante;
    public int ContadorCamera;
    public float Diferença;
    [Header("Ativar Void")]
    public int AtivarVoid;
    

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Posiçãox - 1.18, e.g. 5 gives 3.82; the camera position below does not use it.
        PosiçãoxConstante = Posiçãox - 1.18f;

        // A parte do código responsavel por limitar a câmera a uma certa "área" no mapa 
        // O Mathf.Clamp(alvo.position.x, MinimoX, MaximoX) limita a posição da câmera na axis X.
        // O Mathf.Clamp(alvo.position.y, MinimoY, MaximoY) limita a posição da câmera na axis Y.

        transform.position = new Vector3(Mathf.Clamp(alvo.position.x, MinimoX, MaximoX), Mathf.Clamp(alvo.position.y, MinimoY, MaximoY), transform.position.z);

        


    }
}
