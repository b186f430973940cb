using UnityEngine;

public class Paralax : MonoBehaviour
{
    [Header("Objetos")]
    public GameObject PersonagemAlvoObjeto; //É o Objeto Alvo em que o Script deve Seguir.
    public Transform PersonagemAlvoTranform; //É a informação de posição do objeto Alvo.

    public GameObject ObjetoAlvo; //é o objeto que guardará a câmera do orthografic.
    public Transform ObjetolvoTranform; // Pega a posição do objeto Alvo;

    public float Distancia; //Faz com que a câmera possa mantar uma distância de um objeto.
    public float Velocidade; // Variavel para a velocidade que a câmera.

    public float ValorMaximoCamera;
    public float ValorMinimoCamera;

    // Start is called before the first frame update
    void Start()
    {
        // Faz com que os dois Gameobjects Pegue um o outro para Funcionar.
        PersonagemAlvoTranform = PersonagemAlvoObjeto.GetComponent<Transform>();
        ObjetolvoTranform = ObjetoAlvo.GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        // x is clamped to the camera range, shifted by Distancia and multiplied by Velocidade,
        // which acts as a scale, not a per-second speed. y and z stay. Example: x = 12, range 0 to
        // 10, Distancia 2 and Velocidade 0.5 give (10 − 2) × 0.5 = 4.
        ObjetolvoTranform.position = new Vector3((Mathf.Clamp(PersonagemAlvoTranform.position.x,ValorMinimoCamera,ValorMaximoCamera) - Distancia) * Velocidade,ObjetolvoTranform.position.y,ObjetolvoTranform.position.z); 

        //Faz com que o objeto alvo seja seguido, e consegue se manter constante, pela mesma distância na posição x, como na posição z;.
    }
}
