/////////////////////////////////////////////////////////////////////////
////////////////////////        Salida Juego        /////////////////////
///
/// Al colisionar el camaleón con el objeto se oscurece la pantalla
/// y tras una espera se cierra la aplicación
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Exit trigger: fades the screen out, then closes the application two seconds later.
/// </summary>
[System.Serializable]
public class salidaJuego : MonoBehaviour {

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
	/// Se ejecuta cuando el collider del objeto asociado en este Script colisiona.
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnCollisionEnter2D(Collision2D colision){
		// Every contact schedules another Salir call; Application.Quit has no effect in the
		// editor.
		if (colision.gameObject.tag=="camaleon"){
			//Desactivar la pantalla con un efecto fadeIn
			fadeInFadeOut.fadeIn=false;
			//Delega la salida de la aplicación un tiempo determinado
			Invoke("Salir",2);
		}
	}

	/// <summary>
	/// Cierra la aplicación
	/// </summary>
	public void Salir(){
		// Closes the built player only.
		Application.Quit();
	}
}
