/////////////////////////////////////////////////////////////////////////
////////////////////////        Objetos Puntajes        /////////////////
/// Determinación de las instrucciones que posee cada trigger de puntajes,
/// con el objetivo de ser recolectados por el camaleón y así incrementar
/// el nivel del score.
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Collectible that adds puntosAdquiridos to the global score.
/// </summary>
public class frutasYdiamantes : MonoBehaviour {

	//Estipular el interger de valor que cada objeto tendrá
	public int puntosAdquiridos;
	//Parte a la hora de adquirir los puntos el sonido debe de activarse
	public GameObject sonido;
	
	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
	
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Según la detección de la colisión ejecuta lo que se encuentra en el if que genera su enlace
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnTriggerEnter2D(Collider2D colision){
		// Invisible chameleons cannot collect; a negative value would take points away.
		if((colision.gameObject.tag=="camaleon")&&(Camaleon.targetOn==true)){
			//Según la variable additiva que previamente se incorporó con el objetivo de asignar puntuación. 
			estadisticas.puntos += puntosAdquiridos;
			//Activar el sonido correspondiente para indicar que se adquirió puntos
			sonido.audio.Play();
			//Elimina el objeto recolectado por el camaleon
			Destroy(gameObject);
		}
	}
}
