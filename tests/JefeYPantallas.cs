using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

// Jobs 25 to 29: the final boss, its lab and the screens.
public class JefeYPantallas : Escena {

	[Fact]
	public void DocAtacaGiraYMuere() {
		Caja("limitesPantalla", 10, 0);
		Caja("objetoMortal", -10, 0);
		GameObject doc = Cuerpo("doc", 0, 0);
		Animator animacion = doc.AddComponent<Animator>();
		doc.AddComponent<Doc>();
		Frames(1);
		Assert.True(animacion.GetBool("0"));
		Frames(199);
		Assert.False(animacion.GetBool("2"));
		Frames(1);
		Assert.True(animacion.GetBool("2"));
		Assert.True(disparador.activo);
		Frames(125);
		Assert.True(animacion.GetBool("1"));
		Assert.False(disparador.activo);
		Assert.Equal(0, doc.transform.position.x);
		Frames(20);
		Assert.Equal(6, doc.transform.position.x, 3);
		Frames(40);
		Assert.True(doc.transform.position.x < 6);
		Frames(100);
		Assert.False(fadeInFadeOut.fadeIn);
		Assert.Equal("", Application.loadedLevelName);
		Frames(100);
		Assert.Equal("Final", Application.loadedLevelName);
	}

	[Fact]
	public void BotonAbreLaCompuerta() {
		GameObject boton = Caja("boton", 0, 0);
		Animator animacion = boton.AddComponent<Animator>();
		boton.AddComponent<botonPisoDoc>();
		GameObject puerta = new GameObject("puerta");
		Animator compuerta = puerta.AddComponent<Animator>();
		puerta.AddComponent<pisoLabDoc>();
		GameObject camaleon = Cuerpo("camaleon", 3, 0);
		Frames(1);
		camaleon.transform.position = new Vector3(1, 0, 0);
		Frames(2);
		Assert.True(animacion.GetBool("1"));
		Assert.True(compuerta.GetBool("1"));
		camaleon.transform.position = new Vector3(3, 0, 0);
		Frames(2);
		Assert.False(animacion.GetBool("1"));
		Assert.False(compuerta.GetBool("1"));
	}

	[Fact]
	public void IntroPasaAlNivelConTeclaOSola() {
		new GameObject("intro").AddComponent<pantallaIntro>().nivel = "Mapa";
		Frames(1);
		Frames(1, Space);
		Assert.Equal("Mapa", Application.loadedLevelName);
		NuevaPartida();
		new GameObject("intro").AddComponent<pantallaIntro>().nivel = "Mapa";
		Frames(200);
		Assert.Equal("", Application.loadedLevelName);
		Frames(1);
		Assert.Equal("Mapa", Application.loadedLevelName);
	}

	[Fact]
	public void SeparadorPasaAlNivel() {
		pantallaSeparador separador = new GameObject("separador").AddComponent<pantallaSeparador>();
		separador.nivel = "Nivel2";
		separador.espera = 1;
		Frames(50);
		Assert.Equal("", Application.loadedLevelName);
		Frames(1);
		Assert.Equal("Nivel2", Application.loadedLevelName);
	}

	[Fact]
	public void FinalVuelveALosTitulos() {
		GameObject musica = Sonido();
		musica.audio.Play();
		Final final = new GameObject("final").AddComponent<Final>();
		Animator animacion = final.gameObject.AddComponent<Animator>();
		final.musica = musica;
		final.campana = Sonido();
		Mapa.BaboonLand = Mapa.HawkLand = Mapa.MoleLand = Mapa.SharkLand = false;
		Frames(1);
		Frames(1, Space);
		Assert.True(animacion.GetBool("2"));
		Assert.False(musica.audio.isPlaying);
		Assert.True(final.campana.audio.isPlaying);
		Frames(1, Space);
		// One frame since Play gives a time of 0.02, so holding Space for a second frame did not
		// start the bell again.
		Assert.Equal(0.02f, final.campana.audio.time, 3);
		Frames(198);
		Assert.Equal("", Application.loadedLevelName);
		Frames(1);
		Assert.Equal("Titulos", Application.loadedLevelName);
		Assert.True(Mapa.BaboonLand && Mapa.HawkLand && Mapa.MoleLand && Mapa.SharkLand);
	}
}
