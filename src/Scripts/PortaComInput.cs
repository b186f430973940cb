/*
 * Loads another scene when the player crosses the line to Gismo2 and presses interact. Update
 * latches the static interaction flag once both are true. After the half-second TravaInicial lock,
 * FixedUpdate stops the character and starts loading NumeroDaCena2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PortaComInput : MonoBehaviour
{
    public bool PersonagemColidiu;
    public Transform Gismo2;
    public LayerMask layerdochao_Personagem;
    public bool InputInteragir;

    [Header("Cena")]
    public int NumeroDaCena2;

    [Header("Trava")]
    public bool TravaTempo;
    public bool TravaTempo2;  
    public bool TravaInput;
    public bool TravaLoadCena;

    [Header("personagem")]
    public GameObject Controle2Personagem;
    public Controle2 Controle2Script;

    void Awake()
    {
        TravaTempo = true;
        TravaInput = false;
        StartCoroutine(TravaInicial());
        TravaLoadCena = false;
        Controle2Script = Controle2Personagem.GetComponent<Controle2>();
    }

    // Update is called once per frame
    void Update()
    {
        if(TravaInput==false)
        {
            // Once TravaInput is set the flag is no longer read, so a short press still counts on
            // the next physics step.
            InputInteragir = Controle2.PassarAInteração;
        }

        if(InputInteragir==true && PersonagemColidiu==true)
        {
            TravaInput = true;
        }
    }

    void FixedUpdate()
    {
        // The linecast hit converts to true when any collider on the masked layers crosses the
        // segment.
        PersonagemColidiu = Physics2D.Linecast(transform.position, Gismo2.position, layerdochao_Personagem);

        Debug.DrawLine(transform.position, Gismo2.position, Color.blue);

        if (InputInteragir == true && PersonagemColidiu == true && TravaTempo == false && TravaLoadCena == false)
        {
            Controle2Script.NãoPodeAndar = true;
            SceneManager.LoadSceneAsync(NumeroDaCena2);
            StartCoroutine(TravaInicial());
            // Set after starting the load so later physics steps don't start it again.
            TravaLoadCena = true;
        }
    }

    IEnumerator TravaInicial()
    {

        TravaTempo = true;


        yield return new WaitForSeconds(0.5f);

        TravaTempo = false;
       
    }
}
