/*
 * Runs the first-version player through one long scenario: the opening video, walking by keyboard
 * and by on-screen arrows, the falling phone, its video, and crouching. The player, shadow, arrow,
 * video, detector and phone objects run together, and the asserts check that the player's and
 * shadow's conditions match at each step. Every step starts where the previous one left the
 * player.
 */
using UnityEngine;
using UnityEngine.Video;
using Xunit;

public class PrimeiraVersaoTestes
{
    [Fact]
    public void Primeira_versao_video_inicial_andar_com_teclado_e_setas_celular_e_agachar()
    {
        Cena.Nova();
        var corpo = Cena.Corpo("Jogador", 0f);
        corpo.AddComponent<AudioSource>();
        var animador = corpo.AddComponent<Animator>();
        var jogador = corpo.AddComponent<Jogador_scrip>();
        jogador.Time_personagem_aguachando = 5f;
        var sombra = new GameObject("Sombra").AddComponent<Animator>();
        sombra.gameObject.AddComponent<Sombra_player>();
        var setas = new GameObject("Setas").AddComponent<Inputs>();
        var abertura = new GameObject("Video_Inicial").AddComponent<VideoPlayer>();
        abertura.gameObject.AddComponent<Video_Inicial>();
        var entrada = new GameObject("Movimentar").AddComponent<Animator>();
        entrada.gameObject.AddComponent<Movimentar_Personagem>();
        // The detector sits at x 4 with its check point at 6. The phone's check points are at 8
        // and 9.
        var detector = Cena.Script<Objeto_Detector_Script>(d => (d.layerdochao_Personagem, d.Verificadcolisão_personagem) = (Cena.Personagem, Cena.Ponto(6f)));
        detector.transform.position = new Vector3(4f, 0f);
        var telefone = new GameObject("Celular").AddComponent<Animator>();
        telefone.gameObject.AddComponent<Celular_caindo>().layerdochao_Personagem_celular = Cena.Personagem;
        var caindo = telefone.GetComponent<Celular_caindo>();
        (caindo.Verificadcolisão_personagem_gismocelular, caindo.Verificadcolisão_personagem_gismocelular2) = (Cena.Ponto(8f), Cena.Ponto(9f));
        var videoCelular = new GameObject("Video_Celular").AddComponent<VideoPlayer>();
        videoCelular.gameObject.AddComponent<Video_Celular>();

        // Input held during the opening video is ignored: the player stays at x 0 until the video
        // ends between 20.9 and 21.1 s.
        Input.SetAxis("Horizontal", 1f);
        Engine.Run(20.9f);
        Assert.True(abertura.isPlaying);
        Assert.Equal(0f, corpo.transform.position.x);
        Input.SetAxis("Horizontal", 0f);
        Engine.Run(0.2f);
        Assert.False(abertura.isPlaying);
        // When the video ends, the player and shadow take condition 2 and the intro animator gets
        // 1. Both fall to 0 three seconds later.
        Assert.Equal((2, 2, 1), (Cena.Condição(animador), Cena.Condição(sombra), entrada.GetInteger("Movimetação_inicial_animator")));
        Engine.Run(3f);
        Assert.Equal((0, 0), (Cena.Condição(animador), Cena.Condição(sombra)));

        Input.SetAxis("Horizontal", 1f);
        // Walking covers about 3 units per second: x 0 to about 3 in 1 s, using condition 2 for
        // right.
        Engine.Run(1f);
        Assert.InRange(corpo.transform.position.x, 2.9f, 3.1f);
        Assert.Equal((2, 2), (Cena.Condição(animador), Cena.Condição(sombra)));
        Input.SetAxis("Horizontal", 0f);
        // The left arrow moves the player back 1.5 in 0.5 s with condition 3 and the footstep
        // sound. Release gives condition 1 and stops the sound.
        setas.seta_esqueda_apertada();
        Engine.Run(0.5f);
        Assert.InRange(corpo.transform.position.x, 1.4f, 1.6f);
        Assert.Equal((3, 3), (Cena.Condição(animador), Cena.Condição(sombra)));
        Assert.True(corpo.GetComponent<AudioSource>().isPlaying);
        setas.seta_esqueda_desapertada();
        Engine.Run(0.1f);
        Assert.Equal((1, 1), (Cena.Condição(animador), Cena.Condição(sombra)));
        Assert.False(corpo.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, telefone.GetInteger("Celular"));

        setas.seta_direita_apertada();
        // The right arrow for 1.6 s from x 1.5 moves past x 6, to about 6.3, after which the
        // phone's Celular is 1.
        Engine.Run(1.6f);
        setas.seta_direita_desapertada();
        Engine.Run(0.1f);
        Assert.Equal(1, telefone.GetInteger("Celular"));
        Cena.AndarAte(corpo.transform, 8.5f);
        Engine.Run(7f);
        Assert.Equal(2, entrada.GetInteger("Movimetação_inicial_animator"));

        // After the intro animator reaches 2, a press sets condition 4. During the phone video
        // held input leaves the player at 8.5 to 8.6, and the player moves past 9.5 after the
        // video ends.
        Cena.Apertar();
        Assert.Equal((4, 4), (Cena.Condição(animador), Cena.Condição(sombra)));
        Input.SetAxis("Horizontal", 1f);
        Engine.Run(2.6f);
        Assert.True(videoCelular.isPlaying);
        Assert.InRange(corpo.transform.position.x, 8.5f, 8.6f);
        Engine.Run(5f);
        Assert.False(videoCelular.isPlaying);
        Engine.Run(0.5f);
        Assert.True(corpo.transform.position.x > 9.5f);

        // The on-screen E, held, crouches once: 2.5 s and 5 s on, the player stands (facing left, as it came) though it is still held.
        Cena.AndarAte(corpo.transform, 8.5f);
        setas.seta_E_apertada();
        Engine.Frame();
        Assert.Equal(4, Cena.Condição(animador));
        Engine.Run(7.6f);
        Assert.Equal(1, Cena.Condição(animador));
    }
}
