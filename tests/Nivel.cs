/*
 * Tests for one level's parts: fruit points, the mute and pause keys, the key, the exit's point
 * and key checks, the camera and fade panel that follow, the escape menu and the game's final
 * exit. Each test builds the objects it needs, drives input through Frames, and checks static
 * state (estadisticas.puntos, pasarNivel.llave, fadeInFadeOut.fadeIn, Time.timeScale) together
 * with audio, Animator bools and the loaded level name.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

// Jobs 7 to 15: a level.
public class Nivel : Escena {

	[Fact]
	public void FrutaSumaPuntos() {
		NuevoCamaleon();
		// The 50 set here does not survive adding estadisticas. The total after the fruit is 10,
		// the fruit's value alone, and that total is drawn as the label "10".
		estadisticas.puntos = 50;
		Sonido().AddComponent<estadisticas>();
		frutasYdiamantes fruta = Caja("fruta", 2, 0.5f, trigger: true).AddComponent<frutasYdiamantes>();
		fruta.puntosAdquiridos = 10;
		fruta.sonido = Sonido();
		Frames(5, RightArrow);
		Assert.Equal(10, estadisticas.puntos);
		Assert.True(fruta.sonido.audio.isPlaying);
		Assert.False(fruta);
		Assert.Equal(new[] { "10" }, Engine.Labels);
	}

	[Fact]
	public void SilenciaConS() {
		GameObject nivel = Sonido();
		nivel.AddComponent<estadisticas>();
		// Each S press is checked a frame later; S toggles the level music between volume 0 and 1.
		Frames(1, S);
		Frames(1);
		Assert.Equal(0, nivel.audio.volume);
		Frames(1, S);
		Frames(1);
		Assert.Equal(1, nivel.audio.volume);
	}

	[Fact]
	public void TomaLaLlave() {
		NuevoCamaleon();
		pasarNivel.llave = true;
		GameObject salida = new GameObject("salida");
		salida.AddComponent<Animator>();
		salida.AddComponent<pasarNivel>();
		Llave llave = Caja("llave", 2, 0.5f, trigger: true).AddComponent<Llave>();
		llave.sonido = Sonido();
		// One frame with an exit present clears pasarNivel.llave, so the key must be picked up
		// again. Walking into it sets the flag, plays its sound and removes the key.
		Frames(1);
		Assert.False(pasarNivel.llave);
		Frames(4, RightArrow);
		Assert.True(pasarNivel.llave);
		Assert.True(llave.sonido.audio.isPlaying);
		Assert.False(llave);
		pasarNivel.llave = false;
		// LlaveOn on its own sets the flag again within a frame.
		new GameObject("mapa").AddComponent<LlaveOn>();
		Frames(1);
		Assert.True(pasarNivel.llave);
	}

	// A new level whose exit, at x 2, asks 20 points; the chameleon walks into it with these.
	private static pasarNivel Salida(int puntos, bool llave) {
		NuevaPartida();
		Camaleon camaleon = NuevoCamaleon();
		pasarNivel salida = Caja("salida", 2, 0.5f).AddComponent<pasarNivel>();
		salida.gameObject.AddComponent<Animator>();
		salida.Camaleon = camaleon.gameObject;
		salida.puntaje = 20;
		salida.siguienteNivel = "Mapa";
		salida.actualNivel = "Nivel1";
		// The first frame lets the exit clear the key flag before this call's points and key are
		// set, so the given values reach the check.
		Frames(1);
		estadisticas.puntos = puntos;
		pasarNivel.llave = llave;
		Frames(4, RightArrow);
		return salida;
	}

	[Fact]
	public void SalidaDelNivel() {
		// Exactly 20 points with the key passes: the fade-out starts at once and Mapa loads within
		// 150 frames.
		Salida(20, true);
		Assert.False(fadeInFadeOut.fadeIn);
		Frames(150);
		Assert.Equal("Mapa", Application.loadedLevelName);
		// Without the key nothing happens in 300 frames: the chameleon remains and no level loads.
		pasarNivel salida = Salida(20, false);
		Frames(300);
		Assert.True(fadeInFadeOut.fadeIn);
		Assert.True(salida.Camaleon);
		Assert.Equal("", Application.loadedLevelName);
		// With 10 points the chameleon is removed and the warning bool "1" is set. The fade-out
		// follows within 50 frames, and Nivel1 reloads within 150 more.
		salida = Salida(10, true);
		Animator aviso = salida.GetComponent<Animator>();
		Assert.False(salida.Camaleon);
		Assert.True(aviso.GetBool("1"));
		Frames(50);
		Assert.False(fadeInFadeOut.fadeIn);
		Frames(150);
		Assert.False(aviso.GetBool("1"));
		Assert.Equal("Nivel1", Application.loadedLevelName);
	}

	[Fact]
	public void CamaraSigueAlCamaleon() {
		Camaleon camaleon = NuevoCamaleon();
		GameObject cartel = Caja("cartel", 5, 0.5f, trigger: true);
		cartel.AddComponent<cartelExit>();
		camara camara = new GameObject("camara").AddComponent<camara>();
		camara.camaleon = camaleon.transform;
		camara.cartelExit = cartel.transform;
		camara.distanciaZ = -10;
		// The camera keeps the chameleon's x, with distanciaZ as its z, until it reaches the sign
		// at x 5. There it stops while the chameleon walks past 7.
		Frames(5, RightArrow);
		Assert.Equal(2, camara.transform.position.x, 3);
		Assert.Equal(-10, camara.transform.position.z);
		Frames(20, RightArrow);
		Assert.Equal(5, camara.transform.position.x);
		Assert.True(camaleon.transform.position.x > 7);
	}

	[Fact]
	public void PanelSigueALaCamara() {
		GameObject camara = new GameObject("camara");
		camara.transform.position = new Vector3(3, 4, -10);
		GameObject panel = new GameObject("panel");
		Animator animacion = panel.AddComponent<Animator>();
		panel.AddComponent<fadeInFadeOut>().camara = camara.transform;
		Frames(1);
		// The panel takes the camera's x and y but keeps z at 0. Its fadeIn bool mirrors the
		// static fadeInFadeOut.fadeIn, which starts true.
		Assert.Equal(new Vector3(3, 4, 0), panel.transform.position);
		Assert.True(animacion.GetBool("fadeIn"));
		fadeInFadeOut.fadeIn = false;
		Frames(1);
		Assert.False(animacion.GetBool("fadeIn"));
	}

	[Fact]
	public void PausaConP() {
		GameObject musica = Sonido();
		GameObject ventana = Sonido();
		Renderer dibujo = ventana.AddComponent<Renderer>();
		ventana.AddComponent<pausa>().nivel = musica;
		// P freezes time, shows the pause window, mutes the level music and plays the window's
		// sound; Space reverses all four.
		Frames(1, P);
		Assert.Equal(0, Time.timeScale);
		Assert.True(dibujo.enabled);
		Assert.True(musica.audio.mute);
		Assert.True(ventana.audio.isPlaying);
		Frames(1, Space);
		Assert.Equal(1, Time.timeScale);
		Assert.False(dibujo.enabled);
		Assert.False(musica.audio.mute);
		Assert.False(ventana.audio.isPlaying);
	}

	// The escape menu over a level's music.
	private static GameObject MenuEscape() {
		GameObject menu = Sonido();
		menu.AddComponent<Animator>();
		// The menu starts hidden; the Escape press in this helper opens it.
		menu.AddComponent<Renderer>().enabled = false;
		menu.AddComponent<pantallaNivelesFinEscape>().nivel = Sonido();
		Frames(1, Escape);
		return menu;
	}

	[Fact]
	public void MenuConEscape() {
		GameObject menu = MenuEscape();
		pantallaNivelesFinEscape escape = menu.GetComponent<pantallaNivelesFinEscape>();
		Assert.Equal(0, Time.timeScale);
		Assert.True(menu.GetComponent<Renderer>().enabled);
		Assert.True(escape.nivel.audio.mute);
		Frames(1, Space);
		Assert.Equal(1, Time.timeScale);
		Assert.False(menu.GetComponent<Renderer>().enabled);
		Assert.False(escape.nivel.audio.mute);
		// From the reopened menu, M loads Mapa and T loads Titulos, and T also sets Mapa.HawkLand
		// back to true.
		Frames(1, Escape);
		Frames(1, M);
		Assert.Equal("Mapa", Application.loadedLevelName);
		Mapa.HawkLand = false;
		MenuEscape();
		Frames(1, T);
		Assert.Equal("Titulos", Application.loadedLevelName);
		Assert.True(Mapa.HawkLand);
	}

	[Fact]
	public void SalidaDelJuego() {
		NuevoCamaleon();
		// Touching salidaJuego starts the fade-out at once, but quitting is requested only after
		// 100 more frames.
		Caja("salida", 2, 0.5f).AddComponent<salidaJuego>();
		Frames(5, RightArrow);
		Assert.False(fadeInFadeOut.fadeIn);
		Assert.False(Engine.QuitRequested);
		Frames(100);
		Assert.True(Engine.QuitRequested);
	}
}
