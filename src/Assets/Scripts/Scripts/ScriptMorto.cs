/*
 * Runs a trigger-pull sequence. Start enlarges and places ObjetoMortoFilme and launches
 * AtivarAnimação4, which plays the intro animations and then unlocks E. Each E press starts
 * ApertaGatilho and raises ContadorMorto. ApertaGatilho plays the shot animation and sound, and
 * 6.4 s later shows MulherScript's black screen and sets DesativaMorto. At 6 presses, input is
 * locked again, animation 3 plays and MulherScript.AtivarContador is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScriptMorto : MonoBehaviour
{
    [Header("Variáveis de componentes")]
    public Animator AnimaçãoMortoArma;
    public int NAnimação;
    public bool TravaMorto;
    public int ContadorMorto;
    public GameObject ObjetoDesativa;
    public GameObject ObjetoMortoFilme;
    public Transform ObjetoMortoTransform;
    public MulherScript MulherScript1;

    [Header("Variáveis de som")]
    public GameObject ObjetoSom;
    public AudioSource AudioSourceSom;
    public bool ParaSom;

    void Start()
    {
        TravaMorto = true;
        StartCoroutine(AtivarAnimação4());
        ContadorMorto = 0;

        MulherScript1 = ObjetoDesativa.GetComponent<MulherScript>();

        ObjetoMortoTransform = ObjetoMortoFilme.GetComponent<Transform>();
        // The film object starts at scale 5 at this position. AtivarAnimação4 sets it back to
        // scale 1 after 6 s.
        ObjetoMortoTransform.localScale = new Vector3(5f, 5f, 5f);
        ObjetoMortoTransform.position = new Vector3(41.84f, -5.91f, 0f);

        AudioSourceSom = ObjetoSom.GetComponent<AudioSource>();
    }

    void Update()
    {
        ApertaOGatilho();
    }

    void ApertaOGatilho()
    {
        if (TravaMorto == false)
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                StartCoroutine(ApertaGatilho());
                ContadorMorto += 1;
            }
        }


        // Checked on every frame. Once the count reaches 6, TravaMorto stays set, so no further
        // presses are counted.
        if (ContadorMorto == 6)//Nº de contador
        {
            TravaMorto = true;
            AnimaçãoMortoArma.SetInteger("Condição", 3);
            MulherScript1.AtivarContador = true;
        }
    }

    /// <summary>
    /// ApertaGatilho clears ParaSom before calling this, so the sound plays once per press.
    /// </summary>
    void SomOGatilho()
    {
        if(ParaSom == false)
        {
            AudioSourceSom.Play();
            ParaSom = true;
            
        }
    }

    /// <summary>
    /// Timeline: at 0 s animation 0; at 6 s the object shrinks to scale 1 and moves; at 9 s
    /// animation 1; at 13 s animation 2 and E is unlocked.
    /// </summary>
    IEnumerator AtivarAnimação4()
    {
        AnimaçãoMortoArma.SetInteger("Condição", 0);
        yield return new WaitForSeconds(6f);
        ObjetoMortoTransform.localScale = new Vector3(1f, 1f, 1f);
        ObjetoMortoTransform.position = new Vector3(12.52f, 0.5f, 0f);
        yield return new WaitForSeconds(3f);
        AnimaçãoMortoArma.SetInteger("Condição", 1);
        yield return new WaitForSeconds(4f);
        AnimaçãoMortoArma.SetInteger("Condição", 2);
        TravaMorto = false;
    }

    IEnumerator ApertaGatilho()
    {
        ParaSom = false;
        AnimaçãoMortoArma.SetInteger("Condição", 5);
        yield return new WaitForSeconds(0.2f);
        SomOGatilho();
        AnimaçãoMortoArma.SetInteger("Condição", 6);
        yield return new WaitForSeconds(6.2f);
        MulherScript1.TelaPretaFilme.SetActive(true);
        MulherScript1.DesativaMorto = true;       
    }
}
