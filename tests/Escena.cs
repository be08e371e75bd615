using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new game in an empty scene, builds the objects a level would hold with the
// values an editor gives them, holds keys and runs frames.
public abstract class Escena {

	protected Escena() {
		NuevaPartida();
	}

	// An empty scene, and the static fields as a new run of the game has them.
	protected static void NuevaPartida() {
		Engine.Reset();
		Camaleon.atacando = false;
		Camaleon.muerto = false;
		Camaleon.targetOn = true;
		estadisticas.puntos = 0;
		pasarNivel.llave = false;
		fadeInFadeOut.fadeIn = true;
		camara.detenerCamara = false;
		disparador.activo = false;
		pisoLabDoc.abrirCompuerta = false;
		Mapa.BaboonLand = Mapa.HawkLand = Mapa.MoleLand = Mapa.SharkLand = true;
	}

	protected static void Frames(int cuadros, params KeyCode[] teclas) {
		Engine.Run(cuadros, teclas);
	}

	// An object tagged etiqueta at (x, y), with a box collider one unit high.
	protected static GameObject Caja(string etiqueta, float x, float y, float ancho = 1, bool trigger = false) {
		GameObject objeto = new GameObject(etiqueta);
		objeto.tag = etiqueta;
		objeto.transform.position = new Vector3(x, y, 0);
		BoxCollider2D caja = objeto.AddComponent<BoxCollider2D>();
		caja.size = new Vector2(ancho, 1);
		caja.isTrigger = trigger;
		return objeto;
	}

	// A box with a body that gravity leaves alone, for what its script or the test moves.
	protected static GameObject Cuerpo(string etiqueta, float x, float y) {
		GameObject objeto = Caja(etiqueta, x, y);
		objeto.AddComponent<Rigidbody2D>().gravityScale = 0;
		return objeto;
	}

	// An object with a sound, or with a level's music.
	protected static GameObject Sonido() {
		GameObject objeto = new GameObject("sonido");
		objeto.AddComponent<AudioSource>();
		return objeto;
	}

	// The floor, its top at y 0 on layer 8, and the chameleon standing on it at x 0.
	protected static Camaleon NuevoCamaleon() {
		Caja("piso", 0, -0.5f, 1000).layer = 8;
		GameObject objeto = Caja("camaleon", 0, 0.5f);
		objeto.AddComponent<Rigidbody2D>();
		objeto.AddComponent<Animator>();
		objeto.AddComponent<AudioSource>();
		objeto.AddComponent<Renderer>();
		Camaleon camaleon = objeto.AddComponent<Camaleon>();
		camaleon.salto = 500;
		camaleon.queEsPiso = 1 << 8;
		camaleon.detectorPiso = new GameObject("detectorPiso").transform;
		camaleon.detectorPiso.parent = objeto.transform;
		return camaleon;
	}
}
