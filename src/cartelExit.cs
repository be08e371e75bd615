/////////////////////////////////////////////////////////////////////////
////////////////////////    Camaleon  Cartel Exit    ////////////////////
///
/// Determina la desaparición del desplazamiento de cámara una vez el
/// camaleón recorre su colisionador, se ejecuta cuando el collider del
/// objeto asociado en este Script colisiona.
/// [true] Detiene posicionamiento de la cámara
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Trigger at the level exit that stops the camera from following.
/// </summary>
public class cartelExit : MonoBehaviour {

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
	void OnTriggerEnter2D(Collider2D colision){
		//Propiedad asoiciada a la colisión como condición para iniciar una matriz de instrucciones
		if (colision.gameObject.tag=="camaleon")
			//Cambio del estado Activo/Sin Activar del método al ser asignado por el valor true en esta instancia
			camara.detenerCamara=true;
		}
}
