/*
 * Runs the baby room from the shared progression. At step 3 the player feeds the baby at a gizmo,
 * which locks movement for six seconds and then asks for step 4. At every step it also picks the
 * active exit collider, shows SemBebe at 16, and starts or stops the baby's voice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuartoDoBebeScript : MonoBehaviour
{
    [Header("Colisor")]
	public Transform Gismobebe;
	public bool Colisorbebe;
	public LayerMask Personagem;
	

    [Header("Input")]
	public bool botãoE;
	
	[Header("Enviar e receber Progreção ")]
	
	public GameObject ObjetoDeProgreção;
	private GravaProgreção gravaprogreção;
	public GameObject Controle2Objeto;
	private Controle2 Controle2;
	public int Progreção;

	public bool teste;

	/// <summary>
	/// True only on frames where the player is at the gizmo with input set, because Faser4 clears
	/// it on any other frame, even while the coroutine runs.
	/// </summary>
	public static bool DandoMamadeira; 

    [Header("Objeto")]
	public GameObject IrCorredorColissor;
	public GameObject IrCosinhaColissor;
    public GameObject SemBebe;
	
	[Header ("Sons")]
	public GameObject ObjetoVozBebe;
	public AudioSource Vozbebe;
	public bool ParaVozbebe;
	
	
    // Start is called before the first frame update
    void Start()
    {
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();
		this.Controle2 = Controle2Objeto.GetComponent<Controle2>();
		Vozbebe = ObjetoVozBebe.GetComponent<AudioSource>();
		SemBebe.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
		botãoE = Controle2.PassarAInteração;
		Progreção = gravaprogreção.Progreção;
        
		Rodarafaser();
        ControleDeFase();
		RádioVoid();
    }
	
	void Rodarafaser()
	{
		if(Progreção == 3)
		{
		    Faser4();	
		}
        if(Progreção != 3)
		{
            FaserIndefinida();
		}		

	}


	void Faser4()
	{
        	// The line goes from a point to itself, so this only tests overlap with the gizmo.
        	Colisorbebe = Physics2D.Linecast(Gismobebe.position,Gismobebe.position,Personagem);
            Debug.DrawLine(Gismobebe.position,Gismobebe.position, Color.red);

        if(Colisorbebe && botãoE)
		{
            StartCoroutine(TempoDandoMamadeira1());

			
           
		}

        if(!Colisorbebe || !botãoE)
        {
            DandoMamadeira = false;
        }

    }

    void FaserIndefinida()
    {
       
    }

    /// <summary>
    /// At 17 or more neither branch runs, so the colliders and SemBebe keep their state from 16.
    /// </summary>
    void ControleDeFase()
    {
        if(Progreção <= 15)
        {
            IrCorredorColissor.SetActive(true);
            IrCosinhaColissor.SetActive(false);
        }
        if(Progreção == 16)
        {
            IrCorredorColissor.SetActive(false);
            IrCosinhaColissor.SetActive(true);
            SemBebe.SetActive(true);
        }

    }

    void RádioVoid()
    {
        // ParaVozbebe makes Play run only once; from 16 on, Stop is called every frame.
        if (Progreção <= 15 && ParaVozbebe == false)
        {
            Vozbebe.Play();
            ParaVozbebe = true;
        }
        else if(Progreção >=16)
        {
            Vozbebe.Stop();
        }
    }

	IEnumerator TempoDandoMamadeira1()
	{
        DandoMamadeira = true;
        
        teste = true;
        // Movement stays locked for the whole six seconds and is released only after step 4 has
        // been asked for.
        this.Controle2.TravadeMovimentação = 0;
        this.Controle2.NãoPodeAndar = true;
        yield return new WaitForSeconds(6f);
        teste = false;
        gravaprogreção.MudançaProgreção = 4;
        gravaprogreção.GatilhoProgreção = true;
        this.Controle2.TravadeMovimentação = 1;
        this.Controle2.NãoPodeAndar = false;

	}
	
	
	
}
