/////////////////////////////////////////////////////////////////////
///////////////              Doc              ///////////////////////
/// 
/// Datos y lógica correspondiente al enemigo final del Doc, siguiendo
/// la dinámica del enemigo Phoenix, invocar, atacar, reiniciar ataque
/////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Final boss loop: reiniciarAtaque (2 s), then invocarAtaque (2.5 s), then Atacar (6 s of
/// running), then back to reiniciarAtaque; it starts with a reset two seconds after Start.
/// </summary>
public class Doc : MonoBehaviour {

	//Variable asociada a los objetos de tipo animator, con el objetivo de darle funcionalidad al mismo
	private Animator animacion;
	//Variable que recibe como asociación un valor false, y asoiado a un metodo con el objetivo de generar el movimiento
	private bool correr;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Variable asociada a un componente dentro de la consola de Unity
		animacion=GetComponent<Animator>();
		//Variable que recibe el valor que evidencia la posibilidad de correr o no, [E: False R: True]
		correr=false;
		//Desactiva el estado del disparador
		disparador.activo=false;
		//Ejecuta la animación asignada al condicional 
		animacion.SetTrigger("0");
		//Invoca un método después de un tiempo con el objetivo de reiniciar el ataque
		Invoke("reiniciarAtaque",2);
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		//Condicional que recibe y asocia uno de los valores enviados en los mensajes posteriores al update()
		//con el objetivo de generar un movimiento diferente en el personaje, el mismo realiza el método Translate()
		//que indica el desplazameinto del componente Trasform en el eje de coordenadas asociado junto a la conversión 
		//de la unidad del motor, con el objetivo de determinar la velocidad
		if (correr==true)
			transform.Translate(Vector2.right*Time.deltaTime*15);
	}

	/// <summary>
	/// Envia un mensaje a los componentes de la misma instancia para invocar el ataque con el objetivo de evitar un cambio rapido en el 
	/// movimiento del personaje.
	/// </summary>
	public void invocarAtaque(){
		// The boss stands still while the shooter is active; the shooter's static flag is shared
		// by every disparador in the scene.
		correr=false;
		// Triggers "0", "1" and "2" must exist in the Animator controller as they are named here.
		animacion.SetTrigger("2");
		//Activar el disparador
		disparador.activo=true;
		//Invoca un método con el objetivo de demorar la ejecución del ataque
		Invoke("Atacar",2.5f);
	}

	/// <summary>
	/// Envia un mmensaje a los componentes de la misma instancia asociado con el objetivo de disparar 
	/// y avanzar en busca del target
	/// </summary>
	public void Atacar(){
		// Turning off the shot just before running means projectiles are only fired in the wind-up
		// phase.
		animacion.SetTrigger("1");
		correr=true;
		//Desactivar el disparador
		disparador.activo=false;
		// morir cancels this timer, so the loop stops on death.
		Invoke("reiniciarAtaque",6);
	}
	
	/// <summary>
	/// Envia un mensaje a los componentes de la misma instancia asociado al cambio de booleano que altera el animador
	/// con el objetivo de actuvar la reproducción de otra animación
	/// </summary>
	public void reiniciarAtaque(){
		//Realiza la ejecución de la desactivación del booleano que provoca el detener el movimiento en la codificación
		correr=false;
		//Invoca la animación relacionada con la siguiente ejecución del ataque
		animacion.SetTrigger("0");
		//Delega un tiempo indicado entre parentesis a un método en particular
		Invoke("invocarAtaque",2);
	}
	
	/// <summary>
	/// Se ejecuta cuando una colisión asociada al este collider asociado con el Script ocurre y utiliza
	/// un condicional que determina la acción en ejecución, el mensaje se utiliza para guardar los eventos que
	/// van definiendo los valores asociados con el condicional
	/// </summary>
	/// <param name="colision">Información sobre la colisión</param>
	void OnCollisionEnter2D(Collision2D colision){
		// Rotating 180 degrees about y flips local right, so the Translate in Update reverses
		// direction.
		if (colision.gameObject.tag=="limitesPantalla"){
			//Método que rota el objeto a partir de un ángulo indicado
			transform.Rotate(new Vector2 (0,180));
		}else if(colision.gameObject.tag=="objetoMortal"){
			// Several deadly hits can each schedule finDelJuego; each one only loads the same
			// scene again.
			morir();
		}
	}
	
	/// <summary>
	/// Desactiva la propiedad de la clase abstracta, que desactiva el estado del ataque,
	/// con el objetivo de asignar el fadeIn y delegar los mismos en un metodo, con el objetivo 
	/// de poder finalizar la escena
	/// </summary>
	public void morir (){
		//Detiene el ciclo de ataque pendiente y la carrera
		CancelInvoke("reiniciarAtaque");
		CancelInvoke("invocarAtaque");
		CancelInvoke("Atacar");
		correr=false;
		//Desactiva la variable estática con el objetivo de evitar su ejecución después de este ciclo
		disparador.activo=false;
		//Desactivar la pantalla con un efecto fadeIn
		fadeInFadeOut.fadeIn=false;
		// The three-second delay lets the fade-out finish before the scene changes.
		Invoke("finDelJuego",3);
	}
	/// <summary>
	/// Llama a la escena correspondiente
	/// </summary>
	public void finDelJuego(){
		// The scene name must match a scene included in the build.
		Application.LoadLevel("Final");
	}
	
}
