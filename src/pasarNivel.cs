/////////////////////////////////////////////////////////////////////////
////////////////////////        Pasar Nivel        //////////////////////
///
/// Asignación de una obtención de mayor cantidad de puntos entre los
/// niveles demostrando un crecimiento de la dificultad dependiente del
/// tiempo dado para cumplir las actividades, al mismo tiempo busca 
/// llevar al camaleón por hacia la pantalla de mapas una vez se cumpla 
/// con las exigencias de los pre-estatblecidos * fadeOut - true -> 
/// irAlMapa() & fadeOut -> sacarAviso()
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Level exit: with enough points and the key it goes to siguienteNivel; with too few points it
/// shows a notice and restarts the level.
/// </summary>
public class pasarNivel : MonoBehaviour {

	//Personaje principal del juego se estansa en su primer estado sobre la pantalla
	public GameObject Camaleon;

	//Puntaje exigido para poder realizar el cambio de escena respectivo tanto de siguienteNivel en caso de cumplirse la condición
	public int puntaje;

	//Nivel del mapa que se ejecutará posterior a completar con exito la misión
	public string siguienteNivel;

	//Nivel actual asignado en el editor de Unity, que se recarga al no cumplir el puntaje
	public string actualNivel;

	//Variable asociada a los objetos de tipo animator, con el objetivo de darle funcionalidad al mismo
	private Animator animacion;

	//Variable estática asociada a la clase para generar la posibilidad de asignar y realizar comparaciones
	static public bool llave;

	//Variable para la asignación de una espera entre el pasar de cada escena o estado dentro de la misma
	public float espera=3;


	/// <summary>
	/// Unity builds components itself; do not rely on this constructor.
	/// </summary>
	public pasarNivel(){
	
	}

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {

		//Variable asociada a un componente dentro de la consola de Unity
		animacion=GetComponent<Animator>();
		//Variable estática en la secuencia de instrucciones que desactiva la opción de pasar aunque este la llave asociada en el nivel
		llave=false;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
	}
	/// <summary>
	/// Realiza la ejecución dependiendo de la detección de la colision y las comparaciones que realiza
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnCollisionEnter2D(Collision2D colision){
		//Compara con la creación del tag "camaleon" del personaje para asignarle comportamiento
		if ((colision.gameObject.tag=="camaleon") && (estadisticas.puntos>=puntaje)&&(llave==true)){
			//Asigna un comportamiento y lo ordena en agrupación de tiempo en segundos
			Invoke("irAlMapa",espera);
			//Estado que determina el comportamiento de cambio de estado, del booleano
			fadeInFadeOut.fadeIn=false;
		}else if ((colision.gameObject.tag=="camaleon")&&(estadisticas.puntos<puntaje)){
			//Destruye el objeto del camaleón asignado en el editor
			Destroy(Camaleon);
			//Asigna una posición para que realice la codificación respectiva
			animacion.SetBool("1",true);
			//Comién del cuarto estado con la segunda ejecución por delay de tiempo
			Invoke("fadeOut",1f);
		}
	}

	/// <summary>
	/// Envia un método a los componentes de la instancia para realizar la redirección al siguiente nivel
	/// </summary>
	public void irAlMapa(){
		// Runs espera seconds after the fade starts; the default is 3.
		Application.LoadLevel(siguienteNivel);
	}

	/// <summary>
	///  Realiza la sustracción del efecto fadeIn de los paneles por medio del cambio de estado del booleano publico fadeInFadeOut
	/// </summary>
	public void fadeOut(){
		//Asigna el valor false obteniendo el punto 4 del condicional principal que fue activado previamente 
		fadeInFadeOut.fadeIn=false;
		//Invoca a un delay que dura en su condicional 3 segundos, para asignar un cuarto estado.
		Invoke("sacarAviso",3f);
	}

	/// <summary>
	///Asigna un valor al desactivar el booleano y realiza una invocación a la primer posición asociada al valor de la escena 
	/// actual. 
	/// </summary>
	public void sacarAviso (){
		//Desactiva la posición del booleano para desactivar la animación asociada específicamente - Etapa No.4
		animacion.SetBool("1",false);
		//Recarga el nivel actual - Etapa No.5 
		Application.LoadLevel(actualNivel);
	}
}
