/*
 * Runs the kitchen from the shared progression number. Each frame it copies
 * GravaProgreção.Progreção and the interaction input, then picks one scene method by that number.
 * Those methods toggle props and set the two 2D lights. When the player stands on a gizmo and
 * presses interact, they write the next step into GravaProgreção. GravaProgreção applies
 * MudançaProgreção only while GatilhoProgreção is true and the value differs, so both fields are
 * set together. The light presets set NumeroDaAnimaçãoLuz, which Update hands to the Animator
 * after the scene method has run.
 */
using UnityEngine;
using UnityEngine.Experimental.Rendering.Universal;

public class CosinhaScript : MonoBehaviour
{
    [Header("Luz")]
    public Light2D LuzGlobal;
    public Light2D Iluminação1;
    public int Progreção;
    public GameObject AuraLuz;


    [Header("input")]
    public bool botãoE;


    [Header("Enviar Progreção")]
    public GameObject ObjetoDeProgreção;
    private GravaProgreção gravaprogreção;
    public int PassarProgreçãoCosinha;
    public static bool PodePassarProgreçãoCosinha;

    [Header("Colisor")]
    public Transform GismoInterropitor;
    public bool ColisorInterropitor;
    public Transform GismoLeite;
    public Transform GismoLeite2;
    public bool ColisorLeite;
    public LayerMask Personagem;
    public bool testando;
    public Transform GismoRemedio1;
    public Transform GismoRemedio2;
    public bool ColisorRemedio1;


    [Header("Cena 2.1")]
    public bool AtivarGatinhodeInterropitor;

    [Header("Objetos")]
    public GameObject Mamadeira;
    public GameObject Antidepressivo;
    public GameObject Remedios;
    public GameObject CorpoMorto;
    public GameObject Interruptor;
    public GameObject ColisorPorta;
    public GameObject PortaAbrindo;
    [Header("Animação Luz")]
    public Animator AnimaçãoLuz;
    public int NumeroDaAnimaçãoLuz;

    public bool testandoAwake;

    /// <summary>
    /// Puts the props in their opening state; from the first Update on, the scene methods overwrite
    /// them for the current step. If ObjetoDeProgreção has no GravaProgreção, GetComponent returns
    /// null and every Update throws.
    /// </summary>
    void Start()
    {
        LuzGlobal = LuzGlobal.GetComponent<Light2D>(); //Pega a variação do brilho das luzes.
        Iluminação1 = Iluminação1.GetComponent<Light2D>(); //Pega a variação do brilho das luzes.

        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();


        PodePassarProgreçãoCosinha = false;
        Mamadeira.SetActive(false);
        Antidepressivo.SetActive(false);
        Remedios.SetActive(false);
        CorpoMorto.SetActive(false);
        Interruptor.SetActive(true);
        ColisorPorta.SetActive(true);
        PortaAbrindo.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        Progreção = gravaprogreção.Progreção;
        botãoE = Controle2.PassarAInteração; //Faz com que o Script seja igual a uma variavel dentro do Controle2
        RodaCodigo();

        // Sent after RodaCodigo, so the Animator gets the value picked by this frame's light
        // preset: 1 for the flickering presets, 0 otherwise.
        AnimaçãoLuz.SetInteger("Condição", NumeroDaAnimaçãoLuz);
    }

    /// <summary>
    /// Light presets set both intensities, the aura and the animator condition. LuzBaixa and
    /// LuzOscilandoBaixa hide the switch object, LuzNormal and LuzOscilando show it, and
    /// LuzBaixaComCorpo leaves it as it is.
    /// </summary>
    void LuzNormal()
    {
        LuzGlobal.intensity = 0.85f;
        Iluminação1.intensity = 1.14f;
        AuraLuz.SetActive(false);
        NumeroDaAnimaçãoLuz = 0;
        Interruptor.SetActive(true);
        
    }
    void LuzBaixa()
    {
        LuzGlobal.intensity = 0.18f;
        Iluminação1.intensity = 0.09f;
        AuraLuz.SetActive(true);
        NumeroDaAnimaçãoLuz = 0;
        Interruptor.SetActive(false);

    }
    void LuzOscilando()
    {
        LuzGlobal.intensity = 0.61f;
        Iluminação1.intensity = 0.09f;
        AuraLuz.SetActive(false);
        NumeroDaAnimaçãoLuz = 1;
        Interruptor.SetActive(true);

    }
    void LuzBaixaComCorpo()
    {
        LuzGlobal.intensity = 0.18f;
        Iluminação1.intensity = 0.09f;
        AuraLuz.SetActive(true);
        NumeroDaAnimaçãoLuz = 0;

    }
    void LuzOscilandoBaixa()
    {
        LuzGlobal.intensity = 0.51f;
        Iluminação1.intensity = 0.09f;
        AuraLuz.SetActive(false);
        NumeroDaAnimaçãoLuz = 1;
        Interruptor.SetActive(false);

    }

    /// <summary>
    /// These are separate ifs, but their values never overlap, so at most one scene method runs per
    /// frame. For example, 4 runs Cena2_3 like 3, and 7 runs Cena2_41 like 6. Values 11 to 15 and
    /// 17 or more match nothing, so the kitchen keeps the state the last scene method left.
    /// </summary>
    void RodaCodigo()
    {
        if(Progreção == 0)
                {
        Cena2_0();
                }
        if(Progreção == 1)
                {
        Cena2_1();
                }
        if(Progreção == 2)
                {
        Cena2_2();
                }
        if(Progreção == 3 || Progreção == 4)
                {
        Cena2_3();
                }
        if(Progreção == 5)
                {
        Cena2_4();
                }
        if(Progreção == 6 || Progreção == 7)
                {
        Cena2_41();
                }
        if(Progreção == 8)
                {
        Cena2_5();
                }
        if(Progreção == 9)
                {
        Cena2_6();
                }
        if(Progreção == 10)
                {
        Cena2_7();
                }
        if(Progreção == 16)
                {
        Cena2_8();
                }
    }

    void Cena2_0()
    {
        LuzNormal();
        Mamadeira.SetActive(true);
        Antidepressivo.SetActive(true);
        Remedios.SetActive(true);
    }
    void Cena2_1()
    {
        
        Remedios.SetActive(true);
        Mamadeira.SetActive(true);
        Antidepressivo.SetActive(true);
        // The line goes from a point to itself, so this only tests whether a Personagem-layer
        // collider overlaps the switch gizmo; a hit converts to true.
        ColisorInterropitor = Physics2D.Linecast(GismoInterropitor.position,GismoInterropitor.position, Personagem);
        Debug.DrawLine(GismoInterropitor.position, GismoInterropitor.position,Color.red);

        if(ColisorInterropitor && botãoE)
        {
            // Once set, this stays true, so the lights stay normal after the press even when the
            // player walks away.
            AtivarGatinhodeInterropitor = true;

            // The trigger is set on the press frame, and the block below writes MudançaProgreção
            // on this frame and every later one; GravaProgreção needs both to move 1 to 2.
            gravaprogreção.GatilhoProgreção = true;
        }

        if(!AtivarGatinhodeInterropitor)
        {
            LuzBaixa();

            PassarProgreçãoCosinha = 2;
        }  

        if(AtivarGatinhodeInterropitor)
        {
            LuzNormal();
            

           gravaprogreção.MudançaProgreção = 2;
         

        }

    }

    void Cena2_2()
    {
        LuzNormal();
        // Clears the latch left by Cena2_1, so Cena2_5 starts with low light and waits for a new
        // press.
        AtivarGatinhodeInterropitor = false;
        Remedios.SetActive(true);
        Mamadeira.SetActive(true);
        Remedios.SetActive(true);
        Antidepressivo.SetActive(true);
        // Casts between two gizmos, so the player is found anywhere along that segment.
        ColisorLeite = Physics2D.Linecast(GismoLeite.position,GismoLeite2.position,Personagem);
        Debug.DrawLine(GismoLeite.position,GismoLeite2.position,Color.red);

        
        if(ColisorLeite && botãoE)
        {
        testando = true; //Verificador.

            gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 3;
            
        }

    }
    void Cena2_3()
    {
        LuzNormal();
        Mamadeira.SetActive(false);
        Antidepressivo.SetActive(true);
        Remedios.SetActive(true);

    }
    /// <summary>
    /// At step 5 the light flickers, and using the medicine segment moves progression to 6. The
    /// antidepressant hidden here stays off, because no later scene method turns it back on.
    /// </summary>
    void Cena2_4()
    {
        LuzOscilando();
        Mamadeira.SetActive(false);
        Antidepressivo.SetActive(true);
        Remedios.SetActive(true);
        ColisorRemedio1 = Physics2D.Linecast(GismoRemedio1.position,GismoRemedio2.position,Personagem);
        Debug.DrawLine(GismoRemedio1.position,GismoRemedio2.position,Color.red);

        

        if(ColisorRemedio1 && botãoE)
        {
            gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 6;
            Antidepressivo.SetActive(false);
            
        }
    }
    /// <summary>
    /// At 6 and 7 no light preset is called, so the flicker and the props keep what Cena2_4 last
    /// set.
    /// </summary>
    void Cena2_41()
    {
        Remedios.SetActive(true);
    }
    /// <summary>
    /// At step 8 the body is shown until the switch is pressed. After the press the latch keeps the
    /// lights normal and the body hidden, and progression goes to 9.
    /// </summary>
    void Cena2_5()
    {
        Mamadeira.SetActive(false);
        Antidepressivo.SetActive(false);
        Remedios.SetActive(true);
        CorpoMorto.SetActive(true);
        ColisorInterropitor = Physics2D.Linecast(GismoInterropitor.position,GismoInterropitor.position, Personagem);
        Debug.DrawLine(GismoInterropitor.position, GismoInterropitor.position,Color.red);

        if(ColisorInterropitor && botãoE)
        {
            AtivarGatinhodeInterropitor = true;

            gravaprogreção.GatilhoProgreção = true;

        }
        if(!AtivarGatinhodeInterropitor)
        {
            LuzBaixa();
        }

        if(AtivarGatinhodeInterropitor)
        {
            
            LuzNormal();
            CorpoMorto.SetActive(false);
            Mamadeira.SetActive(false);
            Antidepressivo.SetActive(false);
            Remedios.SetActive(true);
            
                   gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 9;
            
         
        }

    }
    /// <summary>
    /// Uses the same segment as Cena2_4 and moves 9 to 10; lights are not set here, so they stay as
    /// Cena2_5 left them.
    /// </summary>
    void Cena2_6()
    {
        Mamadeira.SetActive(false);
        Antidepressivo.SetActive(false);
        Remedios.SetActive(true);
        ColisorRemedio1 = Physics2D.Linecast(GismoRemedio1.position,GismoRemedio2.position,Personagem);
        Debug.DrawLine(GismoRemedio1.position,GismoRemedio2.position,Color.red);

      

        if(ColisorRemedio1 && botãoE)
        {
            gravaprogreção.GatilhoProgreção = true;
            gravaprogreção.MudançaProgreção = 10;
            Antidepressivo.SetActive(false);
            
            
        }
    }
    void Cena2_7()
    {
        Mamadeira.SetActive(false);
        Antidepressivo.SetActive(false);
        Remedios.SetActive(false);
        CorpoMorto.SetActive(false);
    }

    /// <summary>
    /// At step 16 the door blocker is removed, the opening door is shown and the low flickering
    /// preset is applied.
    /// </summary>
    void Cena2_8()
    {
        ColisorPorta.SetActive(false);
        Mamadeira.SetActive(false);
        Antidepressivo.SetActive(false);
        Remedios.SetActive(false);
        CorpoMorto.SetActive(false);
        PortaAbrindo.SetActive(true);
        LuzOscilandoBaixa();

    }

}
