/*
 * Tests the scene-1 player script Controls and the camera and parallax followers: Jogador builds a
 * Controls body held to −limiteX..limiteX in x, and the tests move it by axis and on-screen
 * buttons, then check position, footsteps and the "Condição" numbers of body and shadow.
 */
using UnityEngine;
using Xunit;

public class ControlesTestes
{
    // The player of scene 1: Controls on a body with footsteps, kept within -limiteX..limiteX.
    internal static Controls Jogador(float x, float limiteX)
    {
        var corpo = Cena.Corpo("Personagem", x);
        corpo.AddComponent<AudioSource>();
        var controle = corpo.AddComponent<Controls>();
        controle.animPlayer = corpo.AddComponent<Animator>();
        controle.animSombra = new GameObject("Sombra").AddComponent<Animator>();
        (controle.minX, controle.maxX, controle.minY, controle.maxY) = (-limiteX, limiteX, -1f, 1f);
        return controle;
    }

    [Fact]
    public void Controls_anda_com_o_eixo_e_os_botoes_dentro_dos_limites_com_passos_e_animacoes()
    {
        Cena.Nova();
        var jogador = Jogador(0f, 5f);
        Input.SetAxis("Horizontal", 1f);
        // Controls starts with podeAndar false, so half a second of axis input leaves it at x 0.
        Engine.Run(0.5f);
        Assert.Equal(0f, jogador.transform.position.x);

        jogador.podeAndar = true;
        // Once allowed it walks 3 units a second to the right with footsteps and state 2, and
        // stops at maxX 5.
        Engine.Run(1f);
        Assert.InRange(jogador.transform.position.x, 2.9f, 3.1f);
        Assert.True(jogador.somPasso.isPlaying);
        Assert.Equal((2, 2), (Cena.Condição(jogador.animPlayer), Cena.Condição(jogador.animSombra)));
        Engine.Run(2f);
        Input.SetAxis("Horizontal", 0f);
        Engine.Run(0.1f);
        Assert.Equal(5f, jogador.transform.position.x);
        Assert.False(jogador.somPasso.isPlaying);
        Assert.Equal(0, Cena.Condição(jogador.animPlayer));

        // The left button gives state 3 and, once released, idle state 1 on that side; the right
        // button gives 2 again.
        jogador.BotaoEsq();
        Engine.Run(1f);
        Assert.InRange(jogador.transform.position.x, 1.9f, 2.1f);
        Assert.Equal((3, 3), (Cena.Condição(jogador.animPlayer), Cena.Condição(jogador.animSombra)));
        jogador.SoltarBotao();
        Engine.Run(0.1f);
        Assert.Equal((1, 1), (Cena.Condição(jogador.animPlayer), Cena.Condição(jogador.animSombra)));
        Assert.False(jogador.somPasso.isPlaying);
        jogador.BotaoDir();
        Engine.Run(0.5f);
        Assert.Equal(2, Cena.Condição(jogador.animPlayer));
    }

    [Fact]
    public void Cameras_seguem_o_alvo_dentro_dos_limites_e_o_paralax_segue_a_camera()
    {
        Cena.Nova();
        var jogador = Jogador(0f, 5f);
        // The target starts outside every limit, at (−30, 9).
        var alvo = Cena.Ponto(-30f, 9f);
        var controller = Cena.Script<CameraController>(c => (c.alvo, c.MinimoX, c.MaximoX, c.MinimoY, c.MaximoY) = (alvo, -10f, 10f, -2f, 2f));
        var principal = Cena.Script<Camera_Principal>(c => (c.alvo, c.MinimoX, c.MaximoX, c.MinimoY, c.MaximoY) = (alvo, -10f, 10f, -2f, 2f));
        var camera2 = Cena.Script<Camera2>(c => (c.alvo, c.MinimoX, c.MaximoX, c.MinimoY, c.MaximoY) = (alvo, -10f, 10f, -2f, 2f));
        var paralax = Cena.Script<Paralax>(p => (p.PersonagemAlvoObjeto, p.ValorMinimoCamera, p.ValorMaximoCamera, p.Distancia, p.Velocidade) = (alvo.gameObject, -4f, 4f, 1f, 0.5f));
        foreach (var camera in new Component[] { controller, principal, camera2 }) camera.transform.position = new Vector3(0f, 0f, -10f);

        // On the first frame Camera_Principal and Camera2 clamp to the corner (−10, 2) keeping z
        // −10, while CameraController stays at the origin with the player's podeAndar still false;
        // the parallax layer is at x −2.5.
        Engine.Frame();
        Assert.Equal(new Vector3(0f, 0f, -10f), controller.transform.position);
        foreach (var camera in new Component[] { principal, camera2 }) Assert.Equal(new Vector3(-10f, 2f, -10f), camera.transform.position);
        Assert.Equal(-2.5f, paralax.ObjetoAlvo.transform.position.x);

        // With podeAndar true and the target inside the limits, all three cameras sit on it and
        // the layer is at x 1.
        jogador.podeAndar = true;
        alvo.position = new Vector3(3f, -1f);
        Engine.Frame();
        foreach (var camera in new Component[] { controller, principal, camera2 }) Assert.Equal(new Vector3(3f, -1f, -10f), camera.transform.position);
        Assert.Equal(1f, paralax.ObjetoAlvo.transform.position.x);
    }
}
