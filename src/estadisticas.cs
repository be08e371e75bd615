/////////////////////////////////////////////////////////////////////////
////////////////////////        Estadisticas        /////////////////////
/// El objeto del nivel utiliza la cracterística de la recoleccción para 
/// generar mayor dificultad al jugador. Este Script genera la estructura
/// de las puntuaciones y permite a el GUI indicarla en pantalla tal como
/// se muestra.
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Update and OnGUI also run in the editor.
/// </summary>
[ExecuteInEditMode]
[System.Serializable]
public class estadisticas : MonoBehaviour {

	//Variable estática puntos para definir la adquición de puntos
	static public int puntos;

	//Instancia a la clase stirng para que actue como secuencia de caracteres - asignación y definición del nivel actual
	public string nivel;

	//Estilo general implementado para el GUI
	public GUISkin guiSkin;

	/// <summary>
	/// Toggled with S; the volume is applied only in frames where S is not pressed and the
	/// chameleon is alive.
	/// </summary>
	private bool mute;

	//Instancia a la clase Vector2 para que asigna una localización para el trabajo exclusivo de la misma
	public Vector2 puntosPosicion;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {

		//Habilita los controles del GUI
		GUI.enabled =true;

		//Secuencia de codigo para asignar una puntuación base
		puntos= 0;

	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		// Death takes priority; a reload is scheduled every frame until the scene changes.
		if (Camaleon.muerto==true){
			Invoke("resetNivel",2);
		}else if(Input.GetKeyDown (KeyCode.S)&&(mute==false)){
			// S and muting share the else-if chain, so the volume changes on the frame after the
			// key press.
			mute=true;
		}else if(Input.GetKeyDown (KeyCode.S)&&(mute==true)){
			// Second press of S turns the sound back on.
			mute=false;
		}else if(mute==true){
			// Volume is set on every idle frame, not only when the state changes.
			audio.volume=0;
		}else if(mute==false){
			// Full volume when not muted.
			audio.volume=1;
		}
	}

	/// <summary>
	/// Devuelve el puntaje acumulado
	/// </summary>
	/// <returns>Devuelve un valor conseguido</returns>
	public int puntaje (){
		
		// Returns the static total shared by every scene and reset to 0 in each Start, so points
		// do not carry over to the next load.
		return puntos;
	}

	/// <summary>
	/// Dibuja el puntaje en pantalla
	/// </summary>
	public void OnGUI(){

		// The label is fixed at 100x100 px at puntosPosicion.
		int conteoPuntaje=puntaje();

		//Instancia el estilo que se le ha asigando a este Script
		GUI.skin=guiSkin;

		//Muestra el puntaje en la posición asignada
		GUI.Label(new Rect(puntosPosicion.x, puntosPosicion.y,100,100),conteoPuntaje.ToString());

	}
	
	/// <summary>
	/// Envia un método a los componentes de la misma instancia con el objetivo de recargar la escena
	/// </summary>
	public void resetNivel(){
		// The nivel field must name this same scene for death to restart the level.
		Application.LoadLevel(nivel);
	}

}
