using UnityEngine;

/// <summary>
/// Holds the saved progression and language. Other scripts request a change by writing
/// MudançaProgreção and setting GatilhoProgreção.
/// </summary>
public class GravaProgreção : MonoBehaviour
{

    [Header("Dados da progreção")]
    public int Progreção; // Passa o valor para os outros scripts.
    public int MudançaProgreção; //É o valor que será mudado.
    public bool GatilhoProgreção; //COnfirma a mudança de Progreção.

    public static int PassarProgreção;//É a variavel creditada para passar os dados das progreção dos scripts.

    [Header("Idiomas")]
    public int Idioma;
    public int MudaIdioma;
    public bool GatilhoMudaIdioma;

    void Awake()
    {
        LerInformação();
    }

    // Update is called once per frame
    void Update()
    {
        PassarProgreção = Progreção;

        verificação();
    }


    void Gravarinformação()
    {
        PlayerPrefs.SetInt("ProgreçãoNoJogo", Progreção);
        PlayerPrefs.SetInt("IdiomoLoad", Idioma);
        Debug.Log(" Gravol");

    }

    void LerInformação()
    {
        Progreção = PlayerPrefs.GetInt("ProgreçãoNoJogo", 0);
        // No default is given, so a missing key reads as 0.
        Idioma = PlayerPrefs.GetInt("IdiomoLoad");
        Debug.Log("Leu");
    }

    void verificação()
    {
        Debug.Log(" progreção é 1:" + Progreção);
        // The trigger is not cleared here. Once it is set, any later MudançaProgreção that differs
        // from Progreção is saved on the next Update. The read-back keeps the fields equal to what
        // PlayerPrefs holds.
        if(Progreção != MudançaProgreção && GatilhoProgreção == true)
        {
            Debug.Log(" Mudou");
            Progreção = MudançaProgreção;
            Gravarinformação();
            LerInformação();

        }

        if(Idioma != MudaIdioma && GatilhoMudaIdioma == true)
        {
            Idioma = MudaIdioma;
            Debug.Log(" Mudou Idioma");
            Gravarinformação();
            LerInformação();
        }
    }
}
