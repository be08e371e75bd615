/////////////////////////////////////////////////////////////////////
///////////////         Botones del Piso         ////////////////////
/// 
/// Script que realiza la Activación de los mismos mediante un sensor,
/// el cual le realiza las animaciones correspondientes usando la instancia
/// pisoLabDoc
/////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Floor button: pressed while the chameleon touches it, and mirrors its state to the door through
/// the static pisoLabDoc.abrirCompuerta.
/// </summary>
public class botonPisoDoc : MonoBehaviour {

	private Animator animacion;
	private bool boton;
	private bool botonPresionado;
	/// <summary>
	/// Start sets the same defaults again, so the constructor value does not matter at runtime.
	/// </summary>
	public botonPisoDoc(){
		boton=true;
	}
	
	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		animacion=GetComponent<Animator>();
		boton=true;
		botonPresionado=false;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		// Writes the shared static flag every frame; two buttons in one scene would overwrite each
		// other.
		if (botonPresionado){
			animacion.SetBool("1",true);
			pisoLabDoc.abrirCompuerta=true;
		}else if(!botonPresionado){
			animacion.SetBool("1",false);
			pisoLabDoc.abrirCompuerta=false;
		}
	}
	/// <summary>
	/// Realiza la ejecución según los valores generados dentro del condicional con el objeto de la colision 
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnCollisionEnter2D(Collision2D colision){
		// boton stops a second enter from registering while the button is already held.
		if ((colision.gameObject.tag=="camaleon")&&(boton)){
			botonPresionado=true;
			boton=false;
		}
	}
	
	/// <summary>
	/// Libera el botón al terminar la colisión
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnCollisionExit2D(Collision2D colision){
			// Only the chameleon leaving releases the button.
			if (colision.gameObject.tag=="camaleon"){
				botonPresionado=false;
				boton=true;
			}
	} 
}
