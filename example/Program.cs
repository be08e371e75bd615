// The start: does the engine's part for one level. It loads the level's objects as the engine
// loads them from its scene, reads the keys held from standard input, runs the frames and writes
// what a player would see: the score that estadisticas draws and each level the game loads.
// Each line names the keys held (KeyCode names) and may end with how many frames to hold them.
using System;
using UnityEngine;

const string Nivel = "Nivel1";
Engine.Levels[Nivel] = ConstruirNivel;
Application.LoadLevel(Nivel);
Engine.Run(1);
string puntaje = "";
string linea;
while ((linea = Console.ReadLine()) != null) {
	string[] palabras = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	int cuadros = 1;
	if (palabras.Length > 0 && int.TryParse(palabras[^1], out int numero)) {
		cuadros = numero;
		palabras = palabras[..^1];
	}
	KeyCode[] teclas = Array.ConvertAll(palabras, palabra => Enum.Parse<KeyCode>(palabra, true));
	for (int i = 0; i < cuadros; i++) {
		Engine.Run(1, teclas);
		if (string.Join(" ", Engine.Labels) != puntaje) {
			puntaje = string.Join(" ", Engine.Labels);
			Console.WriteLine("score: " + puntaje);
		}
		if (Engine.QuitRequested) {
			Console.WriteLine("the game quit");
			return;
		}
		if (Application.loadedLevelName != Nivel) {
			Console.WriteLine("level: " + Application.loadedLevelName);
			return;
		}
	}
}

// The level's scene, with the values an editor gives its objects; a reload builds it again.
void ConstruirNivel() {
	Console.WriteLine("level: " + Application.loadedLevelName);
	Caja("piso", 180, -0.5f, 400).layer = 8;
	GameObject camaleon = Caja("camaleon", 0, 0.5f);
	camaleon.AddComponent<Rigidbody2D>();
	camaleon.AddComponent<Animator>();
	camaleon.AddComponent<AudioSource>();
	camaleon.AddComponent<Renderer>();
	Camaleon jugador = camaleon.AddComponent<Camaleon>();
	jugador.salto = 500;
	jugador.queEsPiso = 1 << 8;
	jugador.detectorPiso = new GameObject("detectorPiso").transform;
	jugador.detectorPiso.parent = camaleon.transform;
	GameObject sonidos = new GameObject("sonidos");
	sonidos.AddComponent<AudioSource>();
	foreach (float x in new[] { 8f, 14f, 20f }) {
		frutasYdiamantes fruta = Caja("fruta", x, 0.5f, trigger: true).AddComponent<frutasYdiamantes>();
		fruta.puntosAdquiridos = 10;
		fruta.sonido = sonidos;
	}
	Caja("llave", 26, 0.5f, trigger: true).AddComponent<Llave>().sonido = sonidos;
	Caja("trampa", -6, 0.5f).AddComponent<objetoMortal>();
	pasarNivel salida = Caja("salida", 40, 0.5f).AddComponent<pasarNivel>();
	salida.gameObject.AddComponent<Animator>();
	salida.Camaleon = camaleon;
	salida.puntaje = 30;
	salida.siguienteNivel = "Mapa";
	salida.actualNivel = Nivel;
	// The level's music, which the pause window and the escape menu mute.
	GameObject nivel = new GameObject("nivel");
	nivel.AddComponent<AudioSource>().Play();
	nivel.AddComponent<estadisticas>().nivel = Nivel;
	camara camara = new GameObject("camara").AddComponent<camara>();
	camara.camaleon = camaleon.transform;
	camara.distanciaZ = -10;
	GameObject panel = new GameObject("panel");
	panel.AddComponent<Animator>();
	panel.AddComponent<fadeInFadeOut>().camara = camara.transform;
	GameObject ventana = new GameObject("pausa");
	ventana.AddComponent<Renderer>();
	ventana.AddComponent<AudioSource>();
	ventana.AddComponent<pausa>().nivel = nivel;
	GameObject menu = new GameObject("menu");
	menu.AddComponent<Animator>();
	menu.AddComponent<Renderer>().enabled = false;
	menu.AddComponent<AudioSource>();
	menu.AddComponent<pantallaNivelesFinEscape>().nivel = nivel;
}

// An object tagged etiqueta at (x, y), with a box collider one unit high.
GameObject Caja(string etiqueta, float x, float y, float ancho = 1, bool trigger = false) {
	GameObject objeto = new GameObject(etiqueta);
	objeto.tag = etiqueta;
	objeto.transform.position = new Vector3(x, y, 0);
	BoxCollider2D caja = objeto.AddComponent<BoxCollider2D>();
	caja.size = new Vector2(ancho, 1);
	caja.isTrigger = trigger;
	return objeto;
}
