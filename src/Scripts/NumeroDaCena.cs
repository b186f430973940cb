using UnityEngine;

public class NumeroDaCena : MonoBehaviour
{
    [Header("Numero da Cena")]
    public static int ParaPassarNumerodaCena;
    public int NumerodaCena;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        // The static is overwritten every physics step, so with several instances the last one to
        // run wins.
        ParaPassarNumerodaCena = NumerodaCena;
    }
}
