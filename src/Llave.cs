/////////////////////////////////////////////////////////////////////////
////////////////////////        Llave        ////////////////////////////
///
/// Designación de instrucciones para definir comportamiento de la llave,
/// validación de los sonidos y el desaparecimiento del objeto, al ser
/// tomada por el personaje focal se vuelve a colocar en true el static
/// perteneciente a la llave
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Key pickup: it can be picked up only while the chameleon is visible (targetOn true).
/// </summary>
[System.Serializable]
public class Llave : MonoBehaviour {

	//Objeto con el sonido que se reproduce al tomar la llave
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
	/// Se ejecuta cuando con el collider del objeto asociado en este script ha tenido contacto
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnTriggerEnter2D(Collider2D colision){
		// While invisible the chameleon passes through without picking it up; the key flag is
		// reset to false by pasarNivel.Start on every load.
		if((colision.gameObject.tag=="camaleon")&&(Camaleon.targetOn==true)){
			//Activar el sonido perteneciente a la clase AudioSource
			sonido.audio.Play();
			//Destruir el objeto que posee este Script
			Destroy(gameObject);
			//Activa la variable estática de la llave cuando colisiona con el personaje
			pasarNivel.llave=true;
		}
	}
}
