/*
 * Tests the main menu's timed intro, screens and language buttons, plus the progress and test
 * scripts that store values in PlayerPrefs under "IdiomoLoad", "ProgreçãoNoJogo" and
 * "GravaVariavel". Each test starts from Cena.Nova's progress object and reads both the component
 * fields and the stored keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTestes
{
    [Fact]
    public void Menu_mostra_a_apresentacao_depois_cada_tela_e_inicia_o_Cenario1()
    {
        var progresso = Cena.Nova(idioma: 0);
        var menu = Cena.Script<MainMenu>(m => m.ObjetoDeProgreção = progresso);
        // The intro stays up through 3.96 s and is replaced by the menu canvas by 4.02 s.
        Engine.Run(3.96f);
        Assert.True(menu.Apresentação.activeSelf && !menu.Canvas.activeSelf);
        Engine.Run(0.06f);
        Assert.True(!menu.Apresentação.activeSelf && menu.Canvas.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("IdiomoLoad"));

        // With language 0, options show only the Portuguese credit and attribution icons and hide
        // the main buttons and lights.
        menu.BotãoOpção();
        Assert.True(menu.Capa2.activeSelf && menu.IconeCreditoPt.activeSelf && menu.IconeAtribuiçãoPt.activeSelf);
        Assert.False(menu.Botão1.activeSelf || menu.Luzes.activeSelf || menu.IconeCreditoEn.activeSelf);
        // The language button stores IdiomoLoad only after a frame. The next options visit then
        // shows the English icons.
        menu.MudaParaIngles();
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("IdiomoLoad"));
        menu.BotãoOpção();
        Assert.True(menu.IconeCreditoEn.activeSelf && menu.IconeAtribuiçãoEn.activeSelf && !menu.IconeCreditoPt.activeSelf);

        menu.BotãoAtribuiçoes();
        Assert.True(menu.TelaAtribuições.activeSelf && !menu.Capa2.activeSelf && !menu.IconeCreditoEn.activeSelf);
        menu.BotãoVoltar();
        Assert.True(menu.Botão1.activeSelf && menu.Botão2.activeSelf && menu.Luzes.activeSelf);
        Assert.False(menu.TelaAtribuições.activeSelf || menu.Seta.activeSelf);
        menu.MudaParaPortugues();
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("IdiomoLoad"));

        // IniciarJogo makes Cenario1 the active scene.
        menu.IniciarJogo();
        Assert.Equal("Cenario1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Progresso_so_muda_com_o_gatilho_e_fica_gravado()
    {
        var grava = Cena.Nova(progresso: 7, idioma: 1).GetComponent<GravaProgreção>();
        Engine.Frame();
        Assert.Equal((7, 1, 7), (grava.Progreção, grava.Idioma, GravaProgreção.PassarProgreção));

        // New values without their triggers change nothing, even after a frame.
        grava.MudançaProgreção = 9;
        grava.MudaIdioma = 0;
        Engine.Frame();
        Assert.Equal((7, 1), (grava.Progreção, grava.Idioma));

        // Setting both triggers applies 9 and 0 within 0.04 s, updates the static PassarProgreção
        // and writes both keys.
        grava.GatilhoProgreção = true;
        grava.GatilhoMudaIdioma = true;
        Engine.Run(0.04f);
        Assert.Equal((9, 0, 9), (grava.Progreção, grava.Idioma, GravaProgreção.PassarProgreção));
        Assert.Equal((9, 0), (PlayerPrefs.GetInt("ProgreçãoNoJogo"), PlayerPrefs.GetInt("IdiomoLoad")));
    }

    [Fact]
    public void InstanciarProgrecao_volta_o_progresso_a_zero_uma_vez()
    {
        var progresso = Cena.Nova(progresso: 12);
        Cena.Script<InstanciarProgreção>(i => i.ObjetoDeProgreção = progresso);
        Engine.Run(0.04f);
        Assert.Equal(0, PlayerPrefs.GetInt("ProgreçãoNoJogo"));

        // After the single reset to 0, a MudançaProgreção of 3 reaches storage without a trigger,
        // so the reset does not keep forcing zero.
        progresso.GetComponent<GravaProgreção>().MudançaProgreção = 3;
        Engine.Run(0.04f);
        Assert.Equal(3, PlayerPrefs.GetInt("ProgreçãoNoJogo"));
    }

    [Fact]
    public void TESTANDO_grava_com_P_e_le_com_O()
    {
        Cena.Nova();
        var teste = Cena.Script<TESTANDO>(t => t.VariavelTeste = 42);
        Cena.Apertar(KeyCode.P);
        Assert.Equal(42, PlayerPrefs.GetInt("GravaVariavel"));
        teste.VariavelTeste = 0;
        // The frame between save and load leaves VariavelTeste at 0, so nothing loads until O is
        // pressed.
        Engine.Frame();
        Assert.Equal(0, teste.VariavelTeste);
        Cena.Apertar(KeyCode.O);
        Assert.Equal(42, teste.VariavelTeste);
    }
}
