/////////////////////////////////////////////////////////////////////////
////////////////////////        Pantalla_Final        ////////////////////
///
/// Codificación para el script pantallaSeparador tiene como comportamiento
/// invocar a su nivel asignado en el Script de manera pasiva acompañado
/// de el tratamiento del algoritmo con el fin de generar delay
/// antes de la apertura de la siguiente escena
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Timed separator screen that loads nivel after espera seconds.
/// </summary>
public class pantallaSeparador : MonoBehaviour {

	//Se determina la cantidad de tiempo que se debe esperar antes de mostrar la siguiente escena
	public float espera;
	//Indica cual es el nivel que se abrirá después de cumplirse la condición de tiempo
	public string nivel;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Realiza la ejecución de un método invocado correspondiente al tiempo que se ingrese arriba
		Invoke("pasarNivel",espera);
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
	}
	/// <summary>
	/// Envia un método a los componentes de la misma instancia con una variable previa asignada para redireccionar
	/// el camaleón al siguiente nivel
	/// </summary>
	public void pasarNivel(){
		// The scene must be in the build settings.
		Application.LoadLevel(nivel);
	}
}
