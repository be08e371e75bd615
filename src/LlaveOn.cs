/////////////////////////////////////////////////////////////////////////
////////////////////////        LlaveOn        //////////////////////////
///
/// Propiedad correspondiente a las puertas, validando la posibilidad
/// de entrar a niveles para este caso es el de los mapas
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Placed in scenes where entry does not need a key; it forces the key flag on every frame.
/// </summary>
[System.Serializable]
public class LlaveOn : MonoBehaviour {

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
	
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Asociación del Boolean a un valor, en este caso true, ya que estando en el nivel no hay necesidad de la llave
		pasarNivel.llave=true;
	}
}
