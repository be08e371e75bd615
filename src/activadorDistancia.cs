/////////////////////////////////////////////////////////////////////////
////////////////////////        Activador Distancia        //////////////
///
/// Validación de la distancia generada entre el camaleón y el objeto 
/// usado para generar la interacción demandada
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Stays still until the chameleon comes within distancia, then moves right permanently and
/// destroys itself at 100 units away.
/// </summary>
[System.Serializable]
public class activadorDistancia : MonoBehaviour {

	//Referencia para identificar la posición del camaleón en la coordenada "x"
	public Transform camaleon;
	
	//Conservar el objeto en el espacio a una distancia definida
	public float distancia;
	
	//Velocidad que indica los pasos por segundo que recorre el objeto
	public float velocidad;
	
	//Activador que en determinado momento validando varios parametros activa un valor true
	private bool activar;
	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Desactiva el comportamiento del objeto hasta que el camaleón se acerque
		activar=false;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Pregunta por el estado donde si es true deja realizar un método cada vez que se actualiza el Script
		if (activar){
			// Once activated it never checks the trigger distance again.
			activado();
		//Pregunta si la distancia entre dos puntos es menor o igual a un valor determinado para activar el objeto
		}else if (Vector2.Distance(transform.position, camaleon.position)<=distancia){
			//Asigna un valor para iniciar la activación del objeto
			activar=true;
		}
	}

	/// <summary>
	/// Mover el collider para determinar si es destruido el objeto en base a las comparaciones que van viniendo
	/// </summary>
	public void activado(){
		//Método del componente transform que asigna el movimiento al objeto, indicando el eje sobre el cual va a dar vel
		transform.Translate(new Vector2 (1,0) * Time.deltaTime*velocidad);
		//Comparar la distancia actual para evaluarla y en caso de alcanzar lo impuesto destruir el objeto asignado
		if (Vector2.Distance(transform.position, camaleon.position)>=100){
			// The 100-unit limit is fixed; an object whose path stays close to the chameleon is
			// never destroyed.
			Destroy(gameObject);
		}
	}
}
