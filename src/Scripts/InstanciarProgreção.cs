using UnityEngine;

public class InstanciarProgreção : MonoBehaviour
{
    [Header("Enviar Progreção")]
    public GameObject ObjetoDeProgreção;
    private GravaProgreção gravaprogreção;
    private bool Travagravação; //trava a a instanciação da progreção do personagem. esse objeto vai ser ativado somente uma vez.
    public bool teste22;

    // Start is called before the first frame update
    void Start()
    {
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();
        Travagravação = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs on the first Update only. It requests progression 0, which GravaProgreção then
        // saves over the stored value.
        if(Travagravação == false)
        {
            gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 0;
            Travagravação = true;
            teste22 = true;
        }
    }
}
