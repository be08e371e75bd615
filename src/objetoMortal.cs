/////////////////////////////////////////////////////////////////////
///////////////        Objeto Mortal              ////////////////
/// 
/// Script que se encarga de realizar la colision con el camaleon
/// y determinar que va a pasar en ella, en este caso matar al
/// camaleon al colisionar con objetos o NPCs
/////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Hazard: kills the chameleon; solid contact kills even while it is invisible.
/// </summary>
public class objetoMortal : MonoBehaviour {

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
		//Asocia la colisión a la condicional del camaleon para generar el cambio de estado de la variable estática muerto
		if (colision.gameObject.tag=="camaleon")
			Camaleon.muerto=true;		
	}
	/// <summary>
	/// Se ejecuta la instrucción dentro del condicional que fue definida por la secuencia de trigger y análisis de tags
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnTriggerEnter2D(Collider2D colision){
		// Trigger hazards skip the invisible chameleon, unlike collision hazards.
		if ((colision.gameObject.tag=="camaleon")&&(Camaleon.targetOn==true))
			Camaleon.muerto=true;
	}
}
