/*
 * Swaps a dead-body scene for a living one, tied to progression 19. Start shows only the body,
 * unless the loaded progression is already 19. When DesativaMorto is true, Update shows the scene,
 * person and light, asks GravaProgreção for step 19, and starts a coroutine that hides the black
 * screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MulherScript : MonoBehaviour
{
    [Header("Variáveis de componentes")]
    public GameObject ObjectCenario;
    public GameObject ObjectPessoa;
    public GameObject ObjectPessoaMorto;
    public GameObject TelaPretaFilme;
    public GameObject ObjectLuz;
    public bool DesativaMorto;

    public bool AtivarContador;
    public bool TravaAtivarContador;

    [Header("Variáveis de Outros Scripts")]
    public GameObject Controle;
    public Controle2 controle2;

    [Header("Enviar Progreção")]
	public GameObject ObjetoDeProgreção;
    private GravaProgreção gravaprogreção;
    // Start is called before the first frame update
    void Start()
    {
        TravaAtivarContador = false;
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();
        ObjectCenario.SetActive (false);
        ObjectPessoa.SetActive(false);
        ObjectLuz.SetActive(false);
        ObjectPessoaMorto.SetActive(true);
        DesativaMorto = false;

        // GravaProgreção reads the saved progression in its Awake, so the value is already loaded
        // when this Start checks it.
        if (gravaprogreção.Progreção == 19)
        {
            ObjectCenario.SetActive (true);
            ObjectPessoa.SetActive(true);
            ObjectLuz.SetActive(true);
            ObjectPessoaMorto.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The flag is not cleared here, so these steps, and a new coroutine, repeat on every frame
        // it stays true.
        if (DesativaMorto == true)
        {
            ObjectCenario.SetActive (true);
            ObjectPessoa.SetActive(true);
            ObjectLuz.SetActive(true);
            ObjectPessoaMorto.SetActive(false);
            gravaprogreção.MudançaProgreção = 19;
            gravaprogreção.GatilhoProgreção = true;
            StartCoroutine(DesativarTelaPreta());
        }
    }
	
	IEnumerator DesativarTelaPreta()
	{
        yield return new WaitForSeconds(0.1f);
        TelaPretaFilme.SetActive(false);

	}
}
