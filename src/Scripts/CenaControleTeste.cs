using UnityEngine;

public class CenaControleTeste : MonoBehaviour
{
    public int NumeroDaCenaAnterior2;
    public int NumeroDaCenaAtual2;

    // Update is called once per frame
    void Update()
    {
        // Runs only on a change. LerInformação first replaces the field with the saved number
        // (kept if none is saved), so "anterior" is the last saved scene: saved 2 and new 4 give 2
        // and 4.
        if (NumeroDaCenaAtual2 != NumeroDaCena.ParaPassarNumerodaCena)
        {
            LerInformação(); //Fazer a leitura da ultima cena vizitada    
            AlterarDados();
            Gravarinformação(); //Fazer a gravação da cena atual

            Debug.Log(" Dados da cena alterados : Anterior:" + NumeroDaCenaAnterior2 + " Atual:" + NumeroDaCenaAtual2);
        }
    }

    void Gravarinformação() //Fazer a Gravação da cena atual
    {
        PlayerPrefs.SetInt("NumeroDaCenaAtual", NumeroDaCenaAtual2);
    }

    void AlterarDados()
    {
        NumeroDaCenaAnterior2 = NumeroDaCenaAtual2;
        NumeroDaCenaAtual2 = NumeroDaCena.ParaPassarNumerodaCena;
    }

    void LerInformação() //Fazer a leitura da ulima cena vizitada
    {
        NumeroDaCenaAtual2 = PlayerPrefs.GetInt("NumeroDaCenaAtual", NumeroDaCenaAtual2);
    }
}
