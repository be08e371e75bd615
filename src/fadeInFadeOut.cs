/////////////////////////////////////////////////////////////////////////
////////////////////////        fadeInFadeOut        ////////////////////
///
/// Creación del efecto de agregar y quitar los paneles en contacto con la 
/// elección del nivel y en las pantallas pasivas dentro de las mismas
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Keeps the fade panel over the camera and passes the static fadeIn into the Animator.
/// </summary>
public class fadeInFadeOut : MonoBehaviour {

	//Asignación de la camara principal en la escena 
	public Transform camara;

	//Variable asociada a los objetos de tipo animator, con el objetivo de darle funcionalidad al mismo
	private Animator animacion;

	//Estado del efecto de pantalla, True: pantalla visible, False: pantalla oscurecida
	static public bool fadeIn;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Variable asociada a un componente dentro de la consola de Unity
		animacion=GetComponent<Animator>();
		//Variable asivada a un valor estático en el Script para evitar recursividad 
		fadeIn=true;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//El "NumeroDeVariable" recibe un valor en el eje de coordenadas en "x" proveniente de la cámara, Vector3 al 
		//componente transform le asigna el valor que dio la variable calculo como obejiivo remplazar el valor del 
		//eje de coordenadas correspondiente y no se va sobrecambiar el eje "y" o "z"
		float calculoAsignacionX=camara.position.x;
		// First copies the camera's x, keeping y and z.
		Vector3 asignarValorCamaraX= transform.position;
		// The panel copies the camera position, so it must not be parented to it in a way that
		// adds the offset twice.
		transform.position=asignarValorCamaraX=new Vector3(calculoAsignacionX,asignarValorCamaraX.y,asignarValorCamaraX.z);

		//El "NumeroDeVariable" recibe un valor en el eje de coordenadas en "y" proveniente de la cámara, Vector3 al 
		//componente transform le asigna el valor que dio la variable calculo como obejiivo remplazar el valor del 
		//eje de coordenadas correspondiente y no se va sobrecambiar el eje "x" o "z"
		float calculoAsignacionY=camara.position.y;
		// Then copies the camera's y, keeping x and z.
		Vector3 asignarValorCamaraY= transform.position;
		// The panel's z is kept so it stays in front of the camera.
		transform.position=asignarValorCamaraY= new Vector3(asignarValorCamaraY.x,calculoAsignacionY, asignarValorCamaraY.z);

		/// <summary>
		/// En el condicional hay dos ejecuciones, una asigna true y otra false al parámetro fadeIn
		/// del animador según el estado de la variable estática.
		/// </summary>
		if (fadeIn==true){
			// fadeIn is set to true again in Start on every scene load, so a dark screen does not
			// carry over.
			animacion.SetBool("fadeIn",true);
		}
		else if (fadeIn==false){
			// Any script that sets fadeIn to false darkens the screen until the next scene load.
			animacion.SetBool("fadeIn",false);
		}
	}
}
