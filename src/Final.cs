/////////////////////////////////////////////////////////////////////////
////////////////////////        Final        ////////////////////////////
///
///	Realiza la activación de una animación con el objetivo de anunciar
/// el fin del juego y por consiguiente se le asigna una duración a dicha
/// animación y se conecta con la escena de titulos, al mismo tiempo
/// se restablecen los mapas como en su inicio
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// End screen: any key triggers the bell and, after four seconds, the title screen, while the map
/// progress is reset.
/// </summary>
public class Final : MonoBehaviour {

	//Objeto con el audio de la música de la escena
	public GameObject musica;
	//Objeto con el audio de la campana
	public GameObject campana;
	//Variable asociada a los objetos de tipo animator, con el objetivo de darle funcionalidad al mismo
	private Animator animacion;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Variable asociada a un componente dentro de la consola de Unity
		animacion=GetComponent<Animator>();
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Evalua si alguna tecla del teclado es apretada en determinado instante
		if (Input.anyKeyDown){
			//Invoca a una animación en un determinado momento
			animacion.SetTrigger("2");
			//Acalla el estado del audio musica relativo al nivel posterior a esta escena
			musica.audio.Stop();
			//Activa el audio de campana
			campana.audio.Play();
			//Invoca un método y delega el tiempo alque se ejecuta el método que está en este parentesis
			Invoke("titulos",4);
		}
	}
	/// <summary>
	/// Reinicia los estados de los Static, al mismo tiempo desbloquea el acceso a los mismos
	/// </summary>
	public void titulos(){
		// The flags are reset after the load call; LoadLevel changes the scene only at the end of
		// the frame, so they are set before the next scene runs.
		Application.LoadLevel("Titulos");
		// Statics persist across scenes, so without this reset a new game would start with every
		// level already won.
		Mapa.HawkLand=true;
		Mapa.SharkLand=true;
		Mapa.MoleLand=true;
		Mapa.BaboonLand=true;
	}
}
