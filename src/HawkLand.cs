/////////////////////////////////////////////////////////////////////////
////////////////////////        Hawk_Land        ////////////////////////
///
/// Validación para entrar al mapa del nivel de Hawk Land, entrar a 
/// cualquier nivel tiene como requisito mínimo tener cien
/// puntos totales y poseer la llave del mapa, en caso de no tenerlos 
/// el camaleón no tiene acceso al nivel.
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Same access rule as the other land markers: 100 points plus the key clears HawkLand.
/// </summary>
[System.Serializable]
public class HawkLand : MonoBehaviour {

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
		// Points are the global total in estadisticas.puntos; the key is the static
		// pasarNivel.llave.
		if ((colision.gameObject.tag=="camaleon") && (estadisticas.puntos>=100)&&(pasarNivel.llave)){
			Mapa.HawkLand=false;
		}else if ((colision.gameObject.tag=="camaleon")&&(estadisticas.puntos<100)){
			// With enough points but no key, nothing changes.
			Mapa.HawkLand=true;
		} 
	}
}
