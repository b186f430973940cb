using UnityEngine;

/// <summary>
/// P saves VariavelTeste under "GravaVariavel" and O reads it back. GetInt returns 0 when the key
/// was never saved.
/// </summary>
public class TESTANDO : MonoBehaviour
{
    public int VariavelTeste;
    public int LerVariavel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P) == true)
        {
            Gravarinformação();
        }

        if (Input.GetKeyDown(KeyCode.O) == true)
        {
            LerInformação();
        }
        
    }
    void Gravarinformação()
    {
        PlayerPrefs.SetInt("GravaVariavel", VariavelTeste);
    }

    void LerInformação()
    {
        VariavelTeste = PlayerPrefs.GetInt("GravaVariavel");
    }

    
}
