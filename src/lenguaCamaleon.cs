/////////////////////////////////////////////////////////////////////////
////////////////////////        lenguaCamaleon        ///////////////////
///
/// Asignación de posiciones al objeto lenguaCamaleon, con esta se puede
/// activar según la creación de los condicionales tal como
/// se evidencia en la ejecución
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Plays the tongue animation while Camaleon.atacando is true.
/// </summary>
[System.Serializable]
public class lenguaCamaleon : MonoBehaviour {

	/// <summary>
	/// Taken from this object in Start.
	/// </summary>
	private Animator animacion;
	
	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		// The Animator must be on the same object.
		animacion=GetComponent<Animator>();
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		// Fires the trigger every frame while attacking.
		if(Camaleon.atacando==true){
			// Setting a trigger again before it is used has no extra effect.
			animacion.SetTrigger("1");
		}
	}
}
