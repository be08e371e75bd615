/////////////////////////////////////////////////////////////////////////
////////////////////////        Enemigos2        /////////////////////////
///
/// Configuración de dos enemigos dependiente uno de otro, siendo la 
/// ejecución de la codificación en ellas igual, en este se le da la 
/// acción de movimiento de baja velocidad a uno de los npcs con el 
/// objetivo de sustraer algo de dificultad y desafio a las misiones
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Patrols left and right, flipping on timers, without turning the sprite.
/// </summary>
public class enemigos2 : MonoBehaviour {

	//Velocidad que afecta las variables de movimiento de los objetos
	public float velocidad;

	//Dirección de la imagen en la coordenada "x" True → ⇐
	private bool izquierda;

	//Variable del tiempo que el objeto va a durar en atravesar la pantalla o recorrerla
	public float tiempo;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Variable para definir un valor que genera la posibilidad de condicionar la ejecución de un método
		izquierda=true;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Método condicional para hacer determinado tipo de movimiento
		if (izquierda==true){
			//Método del componente trasform que asigna el movimiento al objeto, indicando el eje sobre el cual va a dar vel
			transform.Translate(new Vector2 ((-1),0) * Time.deltaTime*velocidad);
			//Método que invoca el cambio de dirección tras el tiempo indicado
			Invoke("irDerecha",tiempo);
		}
		//Método condicional para realizar la posibilidad de ejecución del movimiento en reversa
		else if(izquierda==false){
			//Método del componente trasform que asigna el movimiento al objeto, indicando el eje sobre el cual va a dar vel
			transform.Translate(new Vector2 (1,0) * Time.deltaTime*velocidad);
			//Método que invoca el cambio de dirección tras el tiempo indicado
			Invoke("irIzquierda",tiempo);
		}
	}

	/// <summary>
	/// Delegar la posibilidad de ejecución de un condicional false
	/// </summary>
	public void irDerecha( ){
		// Timers queue up because one is scheduled each frame; the direction flips once the oldest
		// one fires, about tiempo seconds later.
		izquierda=false;
	}

	/// <summary>
	/// Delegar la posibilidad de ejecución de un condicional true
	/// </summary>
	public void irIzquierda(){
		// Sets the enemy moving left again.
		izquierda=true;
	}
}
