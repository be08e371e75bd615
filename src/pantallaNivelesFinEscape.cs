/////////////////////////////////////////////////////////////////////////
////////////////////////        Pantalla Niveles FinEscape        ///////
///
/// Proceso de invocación del menú bajo una secuencia, el objeto es 
/// suspendido, al mismo tiempo se desactiva la música y se le asigna 
/// el renderer, con esto se anuncia al jugador el menú de opciones
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Escape menu: pauses the game; then M goes to the map, T goes to the titles and resets progress,
/// and any other key resumes.
/// </summary>
public class pantallaNivelesFinEscape : MonoBehaviour {
	//Llamado de la instancia del nivel en base a archivo externo a la que este archivo ya posee
	public GameObject nivel;

	//Variable asociada a los objetos de tipo animator, con el objetivo de darle funcionalidad al mismo
	private Animator animacion;

	//Variable para indicar que el espacio de menú esta abierto
	private bool pantallaTitulosMapa;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Variable asociada a un componente dentro de la consola de Unity
		animacion=GetComponent<Animator>();
		//Variable para indicar que la pantalla del mapa aun no existe
		pantallaTitulosMapa=false;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Evalua si la tecla "escape" es presionada
		if(Input.GetKeyDown(KeyCode.Escape)&&(pantallaTitulosMapa==false)){
			//Detiene el tiempo del juego
			Time.timeScale=0;
			//Asociación de la propiedad de renderer para mostrarlo cuando la condicional de la tecla escape se cumple
			transform.renderer.enabled=true;
			//Silencia el audio del nivel
			nivel.audio.mute=true;
			//Asociación del sonido para indicar que está abierta la ventana
			audio.Play();
			//Cambio del local de la opción para poder desactivar el ventana y que no se sobrecargen más de dos en pantalla
			pantallaTitulosMapa=true;
		//Segundo estado de condicional para trasladar al menú de niveles
		}
		else if(Input.GetKey("m")&&(pantallaTitulosMapa==true)){
			// timeScale stays at 0 here; if the map scene does not set it back to 1, it stays
			// frozen.
			Application.LoadLevel("Mapa");
		}	//Tercer estado de condicional para trasladar al menú principal
		else if(Input.GetKey("t")&&(pantallaTitulosMapa==true)){
			//Asignación del true para reiniciar todos los niveles sin importar el progreso 
			Mapa.BaboonLand=true;
			// Resetting the flags restarts map progress.
			Mapa.HawkLand=true;
			// Mole level reset.
			Mapa.MoleLand=true;
			// Shark level reset.
			Mapa.SharkLand=true;
			//Redirección a la escena de títulos
			Application.LoadLevel("Titulos");
		}
		//Cuarto estado quita la pausa y por lo tanto desaparece la ventana de menú 
		else if((Input.anyKeyDown)&&(pantallaTitulosMapa==true)){
			// The M and T tests come first in the chain, so pressing them never resumes the game.
			Time.timeScale=1;
			//Oculta la ventana de menú
			transform.renderer.enabled=false;
			//Asociación del false de la variable para permitir que se emita el audio de la escena 
			nivel.audio.mute=false;
			//Parada del audio
			audio.Stop();
			//Variable de la condición que abre y cierra una ventana animada
			pantallaTitulosMapa=false;
		}
	}
}
