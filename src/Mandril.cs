/////////////////////////////////////////////////////////////////////////
////////////////////////        Mandril       ///////////////////////////
///
/// Programación de tipo vertical de un enemigo de tipo simio en forma de
/// mandril con este se evidencia la invocación a una serie de métodos
/// tales como un ataque que invoca a una animación y un condicional
/// usando el método de tiempo delay invocando al método irDerecha o
/// irIzquierda, sumado eso se puede leer el método rotar180() que hace
/// cambiar la dirección de la imagen
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Enemy that walks back and forth on timers and plays its attack animation one second after
/// starting.
/// </summary>
public class Mandril : MonoBehaviour {

	//Velocidad que afecta las variables de movimiento de los objetos
	public float velocidad;

	//Posición de la imagen en la coordenada "x" False R: ⇐
	private bool izquierda;

	//Variable asociada a los objetos de tipo animator, con el objetivo de darle funcionalidad al mismo
	private Animator animacion;

	//Tiempo de espera entre los cambios de dirección
	public float tiempo;

	//Dirección de la imagen [False: R Izquierda, True: R Derecha]
	private bool deFrente;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Variable asociada a un componente dentro de la consola de Unity
		animacion=GetComponent<Animator>();
		// Starts walking right; deFrente defaults to false, the sprite as it is (not mirrored).
		izquierda=false;
		//Invoca un método con después de un delay determinado
		Invoke("atacar",1);
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Método condicional que realiza un if(izquierda==true){}
		if (izquierda){
			//Método que invoca a rotar180 para que el personaje se encuentre de frente al camaleón
			if (!deFrente)
				rotar180();
			//Método del componente trasform que asigna el movimiento al objeto, indicando el eje sobre el cual va a dar vel
			transform.Translate(new Vector2((-1),0) * Time.deltaTime*velocidad);
			//Método que invoca el cambio de dirección tras el tiempo indicado
			Invoke("irDerecha",tiempo);
		}else if(izquierda==false){
			//Vuelve la imagen a su dirección original al caminar a la derecha
			if (deFrente)
				rotar180();
			//Método del componente trasform que asigna el movimiento al objeto, indicando el eje sobre el cual va a dar vel
			transform.Translate(new Vector2(1,0) * Time.deltaTime*velocidad);
			//Método que invoca el cambio de dirección tras el tiempo indicado
			Invoke("irIzquierda",tiempo);
		}
	}

	/// <summary>
	/// Delegar la posibilidad de ejecución de un condicional false
	/// </summary>
	public void irDerecha( ){
		// Invoke is scheduled again every frame, so many calls queue up; each one only sets the
		// flag, so the last one to run decides the direction.
		izquierda=false;
	}
	
	/// <summary>
	/// Delegar la posibilidad de ejecución de un condicional true
	/// </summary>
	public void irIzquierda(){
		// Update mirrors the sprite once when it starts walking left, and back once when it walks
		// right again.
		izquierda=true;
	}
	
	/// <summary>
	/// Rota sobre su propio eje, cambiando la posibilidad de dirección
	/// </summary>
	public void rotar180(){
		// Every call toggles the state; Update calls it only when the direction changes.
		deFrente=!deFrente;
		//Recibe la capacidad de transformar el vector del personaje en uno de diferente escala, partiendo de la misma
		Vector3 escala=transform.localScale;
		//Base sobre la cual se asigna un cambio de reteracion sobre el eje "x", cambiandola a la misma negativa para indicar la
		//dirección del objeto.
		escala.x=escala.x*-1;
		//Asignación del valor del número que genera el cambio de dirección 
		transform.localScale=escala;
	}

	/// <summary>
	/// Invoca a una animación específica y la instancia al momento
	/// </summary>
	public void atacar(){
		// Animator parameter "1" is set once and never cleared.
		animacion.SetBool("1",true);
	}
}
