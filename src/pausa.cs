/////////////////////////////////////////////////////////////////////////
////////////////////////        pausa        ////////////////////////////
///
/// Proceso de invocación del menú bajo una secuencia, el objeto es 
/// suspendido, al mismo tiempo se desactiva la música y se le asigna 
/// el renderer, con esto se anuncia al jugador el menú de opciones
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Pause window: holding P pauses, and any other held key resumes.
/// </summary>
public class pausa : MonoBehaviour {
	//Llamado de la instancia del nivel en base a archivo externo a la que este archivo ya posee
	public GameObject nivel;
	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Desactiva el renderer ya que por defecto no se quiere que este activo
		transform.renderer.enabled=false;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Evalua si la tecla p es presionada
		if(Input.GetKey("p")){
			//Detiene el tiempo del juego
			Time.timeScale=0;
			//Muestra la ventana de pausa
			transform.renderer.enabled=true;
			//Asociación de la propiedad al true para silenciar el audio del nivel
			nivel.audio.mute=true;
			//Asociación del sonido para indicar que está abierta la ventana
			if (Input.GetKeyDown(KeyCode.P))
				audio.Play();
			//Evalua si alguna tecla del teclado es apretada en determinado instante
		}else if(Input.anyKey){
			// Holding P keeps re-entering the first branch, so the game resumes only after P is
			// released and another key is held.
			Time.timeScale=1;
			//Oculta la ventana de pausa
			transform.renderer.enabled=false;
			//Asociación de la propiedad al false para devolver el audio del nivel
			nivel.audio.mute=false;
			//Parada del audio
			audio.Stop();
		}
	}
}
