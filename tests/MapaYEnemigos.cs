/*
 * Tests for the world map's land flags, the enemy behaviours (attacking at range, patrolling,
 * dying by tag), the distance-triggered mover, the carrying platform and the dart shooter. Tests
 * build bare GameObjects, set the public fields each component reads, run frames and check
 * positions, Animator parameters, static flags and whether objects still exist. A destroyed Unity
 * object compares false, which is what Assert.False(object) tests. Several results depend on
 * static state such as estadisticas.puntos, pasarNivel.llave and the Mapa flags, so tests set
 * these before each step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Jobs 16 to 24: the map, the enemies and what moves.
public class MapaYEnemigos : Escena {

	// The chameleon touches the four land markers.
	private static bool[] TocarTierras() {
		Engine.Reset();
		// The markers sit one unit right of, above, left of and below the chameleon body at the
		// origin, so one frame is enough for all four contacts.
		Cuerpo("camaleon", 0, 0);
		Caja("baboon", 1, 0).AddComponent<BaboonLand>();
		Caja("hawk", 0, 1).AddComponent<HawkLand>();
		Caja("mole", -1, 0).AddComponent<MoleLand>();
		Caja("shark", 0, -1).AddComponent<SharkLand>();
		Frames(1);
		return new[] { Mapa.BaboonLand, Mapa.HawkLand, Mapa.MoleLand, Mapa.SharkLand };
	}

	[Fact]
	public void TierrasSeGananConPuntosYLlave() {
		// With 100 points every flag reads false, with or without the key. At 99 points without
		// the key all four read true, so the boundary lies between 99 and 100.
		estadisticas.puntos = 100;
		pasarNivel.llave = true;
		Assert.Equal(new[] { false, false, false, false }, TocarTierras());
		pasarNivel.llave = false;
		Assert.Equal(new[] { false, false, false, false }, TocarTierras());
		estadisticas.puntos = 99;
		Assert.Equal(new[] { true, true, true, true }, TocarTierras());
	}

	[Fact]
	public void MapaQuitaLasTierrasGanadas() {
		Mapa mapa = Sonido().AddComponent<Mapa>();
		mapa.baboonLand = new GameObject("baboon");
		mapa.hawkLand = new GameObject("hawk");
		mapa.moleLand = new GameObject("mole");
		mapa.sharkLand = new GameObject("shark");
		mapa.nivelFinal = "NivelFinal";
		mapa.audio.Play();
		// Clearing one flag removes only that land's marker object and loads no level yet.
		Mapa.BaboonLand = false;
		Frames(1);
		Assert.False(mapa.baboonLand);
		Assert.True(mapa.hawkLand);
		Assert.Equal("", Application.loadedLevelName);
		// Once all four flags are false, the map stops its music and loads nivelFinal.
		Mapa.HawkLand = Mapa.MoleLand = Mapa.SharkLand = false;
		Frames(1);
		Assert.False(mapa.audio.isPlaying);
		Assert.Equal("NivelFinal", Application.loadedLevelName);
	}

	[Fact]
	public void EnemigoAtacaDeCerca() {
		GameObject camaleon = new GameObject("camaleon");
		enemigos1 enemigo = new GameObject("enemigo").AddComponent<enemigos1>();
		Animator animacion = enemigo.gameObject.AddComponent<Animator>();
		enemigo.camaleon = camaleon.transform;
		// The attack range is inclusive: exactly 5 units away sets "1", while 5.1 clears it.
		enemigo.distanciaAtaque = 5;
		camaleon.transform.position = new Vector3(5, 0, 0);
		Frames(1);
		Assert.True(animacion.GetBool("1"));
		camaleon.transform.position = new Vector3(5.1f, 0, 0);
		Frames(1);
		Assert.False(animacion.GetBool("1"));
	}

	[Fact]
	public void EnemigoVaYViene() {
		enemigos2 enemigo = new GameObject("enemigo").AddComponent<enemigos2>();
		// At speed 5 and 0.02 seconds per frame the enemy covers 0.1 per frame. Fifty-one frames
		// left give -5.1, 51 frames back return it to 0, and 10 more frames left give -1, so it
		// turns about every tiempo seconds.
		enemigo.velocidad = 5;
		enemigo.tiempo = 1;
		Frames(51);
		Assert.Equal(-5.1, enemigo.transform.position.x, 3);
		Frames(51);
		Assert.Equal(0, enemigo.transform.position.x, 3);
		Frames(10);
		Assert.Equal(-1, enemigo.transform.position.x, 3);
	}

	[Fact]
	public void MandrilVaYVieneYAtaca() {
		Mandril mandril = new GameObject("mandril").AddComponent<Mandril>();
		Animator animacion = mandril.gameObject.AddComponent<Animator>();
		mandril.velocidad = 5;
		mandril.tiempo = 2;
		// The attack bool "1" first appears on frame 51. By frame 101 the mandrill has walked
		// right to x 10.1 at 0.1 per frame. Eleven frames back left bring it to 9 with
		// localScale.x flipped to -1, which returns to 1 within 100 more frames.
		Frames(50);
		Assert.False(animacion.GetBool("1"));
		Frames(1);
		Assert.True(animacion.GetBool("1"));
		Frames(50);
		Assert.Equal(10.1, mandril.transform.position.x, 3);
		Frames(11);
		Assert.Equal(9, mandril.transform.position.x, 3);
		Assert.Equal(-1, mandril.transform.localScale.x);
		Frames(1);
		Assert.Equal(-1, mandril.transform.localScale.x);
		Frames(100);
		Assert.Equal(1, mandril.transform.localScale.x);
	}

	// A new enemy that dies by triggers tagged "bala" or "dardo" and collisions tagged "roca" or
	// "piedra", touched by a box with this tag.
	private static muerteEnemigo Tocado(string etiqueta, bool trigger) {
		NuevaPartida();
		muerteEnemigo enemigo = Cuerpo("enemigo", 0, 0).AddComponent<muerteEnemigo>();
		enemigo.gameObject.AddComponent<Animator>();
		enemigo.sonido = Sonido();
		enemigo.Trigger1 = "bala";
		enemigo.Trigger2 = "dardo";
		enemigo.Colision1 = "roca";
		enemigo.Colision2 = "piedra";
		// An espera of 0.5 equals 25 frames of 0.02 seconds, the delay before the enemy object is
		// removed.
		enemigo.espera = 0.5f;
		// The box sits one unit right of the enemy and is a trigger or solid according to trigger,
		// which decides whether the trigger tags or the collision tags apply.
		Caja(etiqueta, 1, 0, trigger: trigger);
		Frames(1);
		return enemigo;
	}

	[Fact]
	public void EnemigoMuerePorSusEtiquetas() {
		muerteEnemigo enemigo = Tocado("bala", true);
		Assert.True(enemigo.GetComponent<Animator>().GetBool("2"));
		Assert.True(enemigo.sonido.audio.isPlaying);
		// Counting the touching frame, the enemy survives 24 more frames and is gone on the 25th,
		// matching espera.
		Frames(24);
		Assert.True(enemigo);
		Frames(1);
		Assert.False(enemigo);
		foreach (string etiqueta in new[] { "dardo", "roca", "piedra" }) {
			enemigo = Tocado(etiqueta, etiqueta == "dardo");
			Frames(25);
			Assert.False(enemigo);
		}
		// An unknown tag, or a collision tag arriving through a trigger, leaves the enemy alive
		// with no death animation.
		foreach (string etiqueta in new[] { "otro", "roca" }) {
			enemigo = Tocado(etiqueta, true);
			Frames(25);
			Assert.True(enemigo);
			Assert.False(enemigo.GetComponent<Animator>().GetBool("2"));
		}
	}

	[Fact]
	public void ActivadorSeMueveYSeVa() {
		GameObject camaleon = new GameObject("camaleon");
		activadorDistancia activador = new GameObject("activador").AddComponent<activadorDistancia>();
		activador.camaleon = camaleon.transform;
		activador.distancia = 5;
		activador.velocidad = 100;
		activador.transform.position = new Vector3(10, 0, 0);
		// At 10 units away the activator stays put. With the chameleon at 5, a distance of exactly
		// 5 starts it moving in +x at speed 100, and within 49 more frames it is gone.
		Frames(5);
		Assert.Equal(10, activador.transform.position.x);
		camaleon.transform.position = new Vector3(5, 0, 0);
		Frames(2);
		Assert.Equal(12, activador.transform.position.x, 3);
		Frames(45);
		Assert.True(activador);
		Frames(2);
		Assert.False(activador);
	}

	[Fact]
	public void PlataformaLlevaAlCamaleonHastaElTope() {
		GameObject camaleon = new GameObject("camaleon");
		camaleon.transform.position = new Vector3(0, 1, 0);
		plataforma plataforma = Cuerpo("plataforma", 0, 0).AddComponent<plataforma>();
		Animator animacion = plataforma.gameObject.AddComponent<Animator>();
		plataforma.camaleon = camaleon.transform;
		plataforma.distancia = 2;
		plataforma.velocidad = 5;
		Caja("tope", 5, 0);
		// The chameleon starts one unit above the platform; within two frames it becomes the
		// platform's child and the Animator bool "1" is set.
		Frames(2);
		Assert.Equal(plataforma.transform, camaleon.transform.parent);
		Assert.True(animacion.GetBool("1"));
		// The loop waits for velocidad to drop to 0 near the tope box at x 5, capped at 100 frames
		// so the test cannot hang.
		for (int i = 0; i < 100 && plataforma.velocidad > 0; i++) {
			Frames(1);
		}
		// The chameleon ends up carried to about x 4 and is then released from the platform, with
		// the animation off.
		Assert.Equal(4, camaleon.transform.position.x, 1);
		Assert.Null(camaleon.transform.parent);
		Assert.False(animacion.GetBool("1"));
	}

	[Fact]
	public void DisparadorLanzaDardosQueSeDestruyen() {
		GameObject dardo = new GameObject("dardo");
		dardo.AddComponent<Rigidbody2D>().gravityScale = 0;
		dardo.AddComponent<autodestruccion>();
		// The template dart is inactive, so only its clones move and self-destruct; the template
		// itself is still alive at the end.
		dardo.SetActive(false);
		disparador disparador = new GameObject("disparador").AddComponent<disparador>();
		disparador.objeto = dardo.GetComponent<Rigidbody2D>();
		disparador.velocidad = 10;
		disparador.transform.position = new Vector3(2, 3, 0);
		// A 180-degree turn about y makes the shot travel along -x, so a speed of 10 becomes
		// velocity x -10.
		disparador.transform.Rotate(new Vector3(0, 180, 0));
		Frames(1);
		disparador.activo = true;
		Frames(1);
		// Engine.Objects.Last() is taken as the newest clone, which starts at the shooter's
		// position.
		GameObject copia = Engine.Objects.Last();
		Assert.Equal(new Vector3(2, 3, 0), copia.transform.position);
		Assert.Equal(-10, copia.GetComponent<Rigidbody2D>().velocity.x, 3);
		Frames(1);
		// One frame after the shot, activo is cleared and two clones exist; 13 frames after that
		// the first clone has destroyed itself.
		Assert.False(disparador.activo);
		Assert.Equal(2, Engine.Objects.Count(o => o.name == "dardo(Clone)"));
		Assert.True(copia.transform.position.x < 2);
		Frames(13);
		Assert.False(copia);
		Assert.True(dardo);
	}
}
