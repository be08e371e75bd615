/////////////////////////////////////////////////////////////////////
///////////////         Muerte del enemigo          ////////////////
/// 
/// Realiza la destrucción del enemigo y le realiza la invocación
/// a la animación de muerte del mismo al colisionar con los objetos
/// cuyos tags se asignan en el editor.
/////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Kills the enemy on hits from configurable tags, playing the death animation and removing it
/// after espera seconds.
/// </summary>
[System.Serializable]
public class muerteEnemigo : MonoBehaviour {

	/// <summary>
	/// Needs an Animator with trigger "2".
	/// </summary>
	private Animator animacion;
	/// <summary>
	/// Delay before removal, giving the death animation time to play.
	/// </summary>
	public float espera;
	//Objeto con el sonido de la muerte del enemigo
	public GameObject sonido;
	//Variables asociadas a los tags de los objetos que interactuan 
	public string Trigger1;
	/// <summary>
	/// The checks are independent ifs, so if Trigger1 and Trigger2 are the same tag, the death runs
	/// twice.
	/// </summary>
	public string Trigger2;
	/// <summary>
	/// Tag checked on solid collisions, not triggers.
	/// </summary>
	public string Colision1;
	/// <summary>
	/// Second collision tag.
	/// </summary>
	public string Colision2;
	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		animacion=GetComponent<Animator>();
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Realizar la desaparición del gameObject al tiempo que ejecuta la animación de muerte asociada.
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnTriggerEnter2D(Collider2D colision){
		// An empty tag field never matches a real tag.
		if ((colision.gameObject.tag==Trigger1)){
			// Repeated hits during the espera window replay the sound and trigger.
			animacion.SetTrigger("2");
			// The sound source must live on another object so it keeps playing after this one is
			// destroyed.
			sonido.audio.Play();
			// The earliest scheduled destroy wins.
			Destroy(gameObject,espera);
		}if ((colision.gameObject.tag==Trigger2)){
			// Same death trigger.
			animacion.SetTrigger("2");
			// Same sound.
			sonido.audio.Play();
			// Same delayed destroy.
			Destroy(gameObject,espera);
		}
	}

	/// <summary>
	/// Realizar la desaparición del gameObject en base a la detección de colisión.
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnCollisionEnter2D(Collision2D colision){
		// First collision tag.
		if (colision.gameObject.tag==Colision1){
			// Same death trigger.
			animacion.SetTrigger("2");
			// Same sound.
			sonido.audio.Play();
			// Same delayed destroy.
			Destroy(gameObject,espera);
		}
		// Second collision tag.
		if (colision.gameObject.tag==Colision2){
			// Same death trigger.
			animacion.SetTrigger("2");
			// Same sound.
			sonido.audio.Play();
			// Same delayed destroy.
			Destroy(gameObject,espera);
		}
	}
}
