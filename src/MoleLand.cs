/////////////////////////////////////////////////////////////////////////
////////////////////////        Mole_Land        ////////////////////////
///
/// Validación para entrar al mapa del nivel de Mole Land, entrar a 
/// cualquier nivel tiene como requisito mínimo tener cien
/// puntos totales y poseer la llave del mapa, en caso de no tenerlos 
/// el camaleón no tiene acceso al nivel.
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Same rule as the other markers: 100 points and the key clear MoleLand.
/// </summary>
[System.Serializable]
public class MoleLand : MonoBehaviour {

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
		// Contact with anything other than "camaleon" is ignored.
		if ((colision.gameObject.tag=="camaleon") && (estadisticas.puntos>=100)&&(pasarNivel.llave)){
			Mapa.MoleLand=false;
		}else if ((colision.gameObject.tag=="camaleon")&&(estadisticas.puntos<100)){
			// With enough points but no key, nothing changes.
			Mapa.MoleLand=true;
		} 
	}
}
