/////////////////////////////////////////////////////////////////////
///////////////         Piso del Doc              ////////////////
/// 
/// Remplaza al piso del laboratorio del doc, activando la puerta
/// con una animación el cual permite que el camaleon tenga acceso
/// a dos paneles adicionales al continuar.
/////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Door animation driven by the static flag written by botonPisoDoc.
/// </summary>
public class pisoLabDoc : MonoBehaviour {
	//Permite abrir y cerrar la compuerta
	static public bool abrirCompuerta;
	//Animator del gameobject
	private Animator animacion;
	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		// Needs an Animator with bool "1".
		animacion=GetComponent<Animator>();
		// Reset on load, because statics persist between scenes.
		abrirCompuerta=false;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		// Updates the animation every frame, following the button state.
		if (abrirCompuerta){
			// Opens the door.
			animacion.SetBool("1",true);
		}
		
		// The two ifs are mutually exclusive, so they act as an else.
		if (!abrirCompuerta){
			// Closes the door.
			animacion.SetBool("1",false);
		}
	}
}
