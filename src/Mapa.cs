/////////////////////////////////////////////////////////////////////////
////////////////////////        Mapa        /////////////////////////////
///
/// Pregunta por la destrucción de los objetos clasificados y simboliza
/// a los niveles que no han sido ganados, al mismo tiempo comprueba si
/// ya estan ganados todos para pasar al nivel final
/////////////////////////////////////////////////////////////////////////

using UnityEngine;

/// <summary>
/// Map scene: destroys markers of won levels and loads nivelFinal once all four are won.
/// </summary>
[System.Serializable]
public class Mapa : MonoBehaviour {

	//Objeto GameObject asociado a invocar el propio de baboonLand
	public GameObject baboonLand;
	//Objeto GameObject asociado a invocar el propio de hawkLand
	public GameObject hawkLand;
	//Objeto GameObject asociado a invocar el propio de moleLand
	public GameObject moleLand;
	//Objeto GameObject asociado a invocar el propio de sharkLand
	public GameObject sharkLand;

	//Variable para asignar la escena del final antes de esta
	public string nivelFinal;

	//Variables estáticas que indican si cada nivel sigue sin ganarse
	static public bool BaboonLand=true;
	/// <summary>
	/// Static flags, true while the level is not yet won; they persist between scene loads and are
	/// reset by Final and by the escape menu.
	/// </summary>
	static public bool HawkLand=true;
	static public bool MoleLand=true;
	static public bool SharkLand=true;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
	
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Método condicional para determinar la ejecución del método del Destroy en caso de ser false la variable
		if(BaboonLand==false){
			//Método Destroy para eliminar la instancia a la que se le haya asignado anteriormente
			Destroy(baboonLand);
		}
		// Destroy on an already destroyed or null reference has no effect, so repeating this every
		// frame is harmless.
		if (HawkLand==false){
			Destroy(hawkLand);
		}
		// Mole marker, removed once MoleLand is cleared.
		if(MoleLand==false){
			Destroy(moleLand);
		}
		// Shark marker, removed once SharkLand is cleared.
		if(SharkLand==false){
			Destroy(sharkLand);
		}
		//Condicional al saber que niveles son cumplidos
		if((BaboonLand==false)&&((HawkLand==false)&&(MoleLand==false)&&(SharkLand==false))){
			//Desactiva la musica del nivel Mapa
			audio.Stop();
			//Ejecuta el método que carga el nivel final
			ultimoNivel();
		}
	}
	/// <summary>
	/// Invoca la escena pertinente con el contenido en el parentesis
	/// </summary>
	public void ultimoNivel(){
		// If every flag is still false in the next map visit, this loads the final level again
		// straight away, unless the flags were reset.
		Application.LoadLevel(nivelFinal);
	}
}
