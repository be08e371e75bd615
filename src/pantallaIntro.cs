/////////////////////////////////////////////////////////////////////////
////////////////////////        Pantalla Intro        ///////////////////
///
/// Muestra una pantalla pasiva que pasa al nivel asignado tras una
/// espera o al presionar cualquier tecla
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Splash screen: moves on after 4 s or on any key.
/// </summary>
[System.Serializable]
public class pantallaIntro : MonoBehaviour {

	//Indica cual es el nivel que se abrirá después de la espera o al presionar una tecla
	public string nivel;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Realiza la ejecución del método invocado tras cuatro segundos
		Invoke("pasarNivel",4);
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Evalua si alguna tecla del teclado es apretada para pasar al nivel
		if (Input.anyKey)
			Application.LoadLevel(nivel);
	}
	/// <summary>
	/// Carga el nivel asignado en el editor
	/// </summary>
	public void pasarNivel(){
		// The key path and the timer can both load; the second load is harmless.
		Application.LoadLevel(nivel);
	}
}
