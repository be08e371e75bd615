/////////////////////////////////////////////////////////////////////////
////////////////////////        Autodestruir        /////////////////////
/// Destrucción de los dardos lanzados por el phoenix tras un delay
/// de tiempo
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Projectile lifetime: despawns espera seconds after appearing (0.25 s by default).
/// </summary>
[System.Serializable]
public class autodestruccion : MonoBehaviour {
	/// <summary>
	/// Variable que define la espera antes de la destrucción del dardo
	/// </summary>
	public float espera;
	/// <summary>
	/// Constructor que asigna la espera en tipo varibale flotante 	
	/// </summary>
	public autodestruccion(){
		// Unity serialization can overwrite this value with the one saved in the inspector.
		espera=0.25f;
	}
	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
	
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro.
	/// </summary>
	void Update () {
		// Called every frame, but the first timed destroy already takes the object away after
		// espera seconds; later calls do not extend it.
		Destroy(gameObject,espera);
	}
}
