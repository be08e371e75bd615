/////////////////////////////////////////////////////////////////////
///////////////            Enemigos1              ////////////////
/// 
/// Script que realiza camabio de animación del enemigo Phoenix y del
/// Oso de forma dependiente según la posición del camaleón dentro
/// del area ataque
/////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Switches the attack animation on while the chameleon is within distanciaAtaque.
/// </summary>
public class enemigos1 : MonoBehaviour {

	/// <summary>
	/// Must be set in the editor; if it is null, the distance checks throw every frame.
	/// </summary>
	public Transform camaleon;

	//Instancia al animator padre de Mecanim, este le aporta la función de usar tansiciones y
	//complementar animaciones. En otras palabras es una implementación de máquinas de estado;
	private Animator animacion;
	
	//Distancia definida para invocar la animación implementada en mecanim
	public float distanciaAtaque;

	// Use this for initialization
	void Start () {
		//Asigna el componente Animator a animación
		animacion= GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

		//Si se cumple la condición asigna un valor true al parámetro '1' del animador para que este
		//cambie de animación
		if (Vector2.Distance(transform.position, camaleon.position)<=distanciaAtaque){
			// The boundary is inclusive: exactly at distanciaAtaque the enemy attacks.
			animacion.SetBool("1",true);
		}
		//Si se incumple la condicion del if asigna un valor false al parámetro '1' del animador para que este	
		//cambie de animación
		else if (Vector2.Distance(transform.position, camaleon.position)>distanciaAtaque){
			// This else-if always holds when the first test fails, so it works as a plain else.
			animacion.SetBool("1",false);
		}
	}
}
