/////////////////////////////////////////////////////////////////////////
////////////////////////        Baboon_Land        //////////////////////
///
/// Validación para entrar al mapa del nivel de Baboon Land,
/// entrar a cualquier nivel tiene como requisito mínimo tener
/// cien puntos totales y poseer la llave del mapa, en caso
/// de no tenerlos el camaleón no tiene acceso al nivel.
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

[System.Serializable]
public class BaboonLand : MonoBehaviour {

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
		// Access is granted only with at least 100 total points and the key; clearing the Mapa
		// flag marks this level as won, and Mapa then destroys its marker.
		if ((colision.gameObject.tag=="camaleon") && (estadisticas.puntos>=100)&&(pasarNivel.llave)){
			Mapa.BaboonLand=false;
		}else if ((colision.gameObject.tag=="camaleon")&&(estadisticas.puntos<100)){
			// Below 100 points the flag is set back to true; with 100 or more points but no key,
			// neither branch runs and the flag is left as it was.
			Mapa.BaboonLand=true;
		} 
	}
}
