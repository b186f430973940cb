/*
 * Runs the main menu. Start hides the panels and shows the intro graphic for four seconds before
 * revealing Canvas. The buttons switch between the main buttons, the options cover and the
 * attributions screen. Language choices are written to the GravaProgreção component on
 * ObjetoDeProgreção. Update copies that component's Idioma back into idiomaMenu every frame, and
 * ControleIdiomaMenu reads idiomaMenu when options open. Start must fetch gravaprogreção before
 * Update or any button uses it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public GameObject Canvas;
    public GameObject Apresentação;
    public GameObject Capa2;
    public GameObject Botão1;
    public GameObject Botão2;
    public GameObject Luzes;
    public GameObject Seta;

    [Header("Mudar idioma")]
    public GameObject Portugues;
    public GameObject Ingles;
    public GameObject IconeCreditoPt;
    public GameObject IconeCreditoEn;
    public GameObject IconeAtribuiçãoPt;
    public GameObject IconeAtribuiçãoEn;
    public GameObject TelaAtribuições;

    [Header("Objeto Progreção")]
    public GameObject ObjetoDeProgreção;
    GravaProgreção gravaprogreção;
    public int idiomaMenu;

    // Start is called before the first frame update
    void Start()
    {
        gravaprogreção = ObjetoDeProgreção.GetComponent<GravaProgreção>();
        Canvas.SetActive(false);
        Apresentação.SetActive(false);
        Capa2.SetActive(false);
        Seta.SetActive(false);
        TelaAtribuições.SetActive(false);
        gravaprogreção.GatilhoMudaIdioma = true;
        // GetInt returns the default 1 when "IdiomoLoad" has never been saved, so a first run
        // passes 1 to MudaIdioma, the same value MudaParaIngles sets.
        gravaprogreção.MudaIdioma = PlayerPrefs.GetInt("IdiomoLoad", 1);
        IconeCreditoPt.SetActive(false);
        IconeCreditoEn.SetActive(false);
        IconeAtribuiçãoEn.SetActive(false);
        IconeAtribuiçãoPt.SetActive(false);

        StartCoroutine(ApareceEDesaparece());
    }

    void Update()
    {
        // Polled each frame so idiomaMenu follows whatever Idioma the progress component holds;
        // ControleIdiomaMenu only reads this copy.
        idiomaMenu = gravaprogreção.Idioma;
  
    }

    void ControleIdiomaMenu()
    {
        // The two ifs are independent; a value other than 0 or 1 matches neither, leaving the
        // icons as Start or BotãoVoltar left them, hidden.
        if(idiomaMenu == 0)
        {
            IconeCreditoEn.SetActive(false);
            IconeCreditoPt.SetActive(true);
            IconeAtribuiçãoEn.SetActive(false);
            IconeAtribuiçãoPt.SetActive(true);
        }

        if(idiomaMenu == 1)
        {
            IconeCreditoPt.SetActive(false);
            IconeCreditoEn.SetActive(true);
            IconeAtribuiçãoEn.SetActive(true);
            IconeAtribuiçãoPt.SetActive(false);
        }
    }

    public void IniciarJogo()
    {
        // Loads by scene name and asynchronously, unlike the doors, which load by build index.
        SceneManager.LoadSceneAsync("Cenario1");
    }

    public void BotãoOpção()
    {
        Capa2.SetActive(true);
        Botão1.SetActive(false);
        Botão2.SetActive(false);
        Luzes.SetActive(false);
        Seta.SetActive(true);
        // The credit and attribution icons are only switched on here, so they match idiomaMenu as
        // of the moment options open, not later changes.
        ControleIdiomaMenu();
        TelaAtribuições.SetActive(false);
    }

    public void BotãoVoltar()
    {
        TelaAtribuições.SetActive(false);
        Capa2.SetActive(false);
        Botão1.SetActive(true);
        Botão2.SetActive(true);
        Luzes.SetActive(true);
        Seta.SetActive(false);
        IconeCreditoPt.SetActive(false);
        IconeCreditoEn.SetActive(false);
        IconeAtribuiçãoEn.SetActive(false);
        IconeAtribuiçãoPt.SetActive(false);
    }

    public void BotãoAtribuiçoes()
    {
        TelaAtribuições.SetActive(true);
        Capa2.SetActive(false);
        Botão1.SetActive(false);
        Botão2.SetActive(false);
        Luzes.SetActive(false);
        Seta.SetActive(true);
        IconeCreditoPt.SetActive(false);
        IconeCreditoEn.SetActive(false);
        IconeAtribuiçãoEn.SetActive(false);
        IconeAtribuiçãoPt.SetActive(false);
    }

    public void MudaParaIngles()
    {
        Portugues.SetActive(false);
        Ingles.SetActive(true);
        gravaprogreção.GatilhoMudaIdioma = true;
        gravaprogreção.MudaIdioma = 1;
    }

    public void MudaParaPortugues()
    {
        Portugues.SetActive(true);
        Ingles.SetActive(false);
        gravaprogreção.GatilhoMudaIdioma = true;
        gravaprogreção.MudaIdioma = 0;
    }

    /// <summary>
    /// Canvas stays hidden during the four-second wait, so nothing on it shows until Apresentação
    /// is turned off.
    /// </summary>
    IEnumerator ApareceEDesaparece()
    {
        Canvas.SetActive(false);
        Apresentação.SetActive(true);

        yield return new WaitForSeconds(4f);

        Canvas.SetActive(true);
        Apresentação.SetActive(false);
    }


}
