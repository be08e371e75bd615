/////////////////////////////////////////////////////////////////////////
////////////////////////        Camaleon        /////////////////////////
///
/// Personaje principal del juego, tiene movimiento como agacharse, 
/// caminar, saltar y morir, este movimiento es en respuesta de la 
/// presion de teclas seleccionadas dentro de este Script. En la 
/// interacción con objetos fatales se instancian los mismos al estar 
/// en relación directa con el caméleon
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Player controller: input is read in Update, ground detection and horizontal velocity are applied
/// in FixedUpdate, and the static flags are shared with other scripts.
/// </summary>
public class Camaleon : MonoBehaviour {

	/// <summary>
	/// Crouching and dying set this to 0, which stops horizontal movement because FixedUpdate
	/// multiplies input by it; releasing the crouch puts back a hard-coded 20, not the value set in
	/// the inspector.
	/// </summary>
	public float velocidadCaminar=20;

	/// <summary>
	/// True while the sprite faces right (positive x scale); rotar180 flips it together with the
	/// scale, so the two must stay in step.
	/// </summary>
	private bool deFrente=true;
	
	//Variable que asocia el componente del objeto a la codificación
	private Animator animacion;

	/// <summary>
	/// Blocks jumping and turning while crouched, and lets only the key-up branch release the
	/// crouch.
	/// </summary>
	private bool agachado;
	
	/// <summary>
	/// Read by lenguaCamaleon to fire the tongue animation; while it is true, jumping, crouching
	/// and turning are blocked.
	/// </summary>
	static public bool atacando;
	
	/// <summary>
	/// Set by objetoMortal on contact; estadisticas reloads the level two seconds later, and Start
	/// clears it on the new load because it is static.
	/// </summary>
	static public bool muerto;
	
	//Detectar si el personaje se encuentra en el piso o no para así trabajar el movimiento de caida
	private bool enElPiso=true;

	//Posición sobre el eje de coordenadas "x", "y" , "z" donde el personaje se encuentra
	public Transform detectorPiso;
	
	//Radio de la imagen en la pantalla
	private float radioDelPiso=0.2f;

	//Variable asociada a los objetos que son considerados piso
	public LayerMask queEsPiso;

	//Fuerza de salto que posee el personaje
	public float salto;

	//Presionado una vez la tecla, puedes hacer invisible al camaleon durente un rato
	static public bool targetOn=true;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Variable asociada a un componente dentro de la consola de Unity
		animacion=GetComponent<Animator>();
		//Variable que evita que se pueda disparar dos veces seguidas
		agachado=false;
		//Variable que asigna un if a una animación
		atacando=false;
		//Variable encargada de activar la posibilidad de hacer invisible al companero
		targetOn=true;
		//Variable que evita que se ejecuten los dos ifs del fixed update
		muerto=false;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		// The branches form one else-if chain, so only one action runs per frame; death is handled
		// only when no earlier branch matched that frame.
		if ((Input.GetKeyDown(KeyCode.Space))&&(enElPiso==true)&&(!atacando)&&(!agachado)){
			//La variable de la animación envia a la animación pertinente 
			animacion.SetBool("Pisando",false);
			//Método de las físicas encargado de sumar fuerza en el eje "y"
			this.rigidbody2D.AddForce(new Vector2(0,salto));
		}else if ((Input.GetKeyDown(KeyCode.DownArrow))&&(enElPiso==true)&&(!atacando)&&(!agachado)){
			//Activa el trigger dentro del animator perteneciente a la animación correspondiente 
			animacion.SetTrigger("Agacharse");
			//Detiene la velocidad del objeto al recibir como parametro un valor de 0
			velocidadCaminar=0;
			//Activar un booleano
			agachado=true;
		}else if ((Input.GetKeyUp(KeyCode.DownArrow))&&(enElPiso==true)&&(agachado==true)){
			//Activa el trigger dentro del animator perteneciente a la animación correspondiente
			animacion.SetTrigger("desAgacharse");
			//Recibe como parametro la velocidad normal del personaje
			velocidadCaminar=20;
			//Desactivar un booleano
			agachado=false;
		}else if ((Input.GetKeyDown(KeyCode.X))&&(enElPiso==true)&&(!atacando)&&(!agachado)){
			//Activa el ataque con la lengua mientras la tecla se mantiene presionada
			atacando=true;
		}else if ((Input.GetKeyUp(KeyCode.X))&&(atacando==true)){
			//Termina el ataque con la lengua
			atacando=false;
		}else if ((Input.GetKeyDown(KeyCode.UpArrow))&& !muerto && targetOn){
			//Cambia la propiedad del renderer, para que el mismo posea un color diferente
			transform.renderer.material.color=new Color(0,0.2f,0.5f,0.3f);
			//Activa el sonido asociado previamente con el Audio Source
			audio.Play();
			//Desactiva la posibilidad de usar el poder
			targetOn=false;
			//Método para delegar un método en segundo plano una cantidad determinada de tiempo
			Invoke("desTransparentar",4);
		}else if(muerto==true){
			// Called every frame while dead, so the upward Translate inside morir keeps lifting
			// the body until the level reloads.
			morir();
		}
	}

	/// <summary>
	/// Para este instante del juego envía una serie de mensajes a los Componentes, de esta
	/// misma instancia, de caracter fisico, antes de la actualización del Motor de físicas.
	/// </summary>
	void FixedUpdate () {
		//Variable de un método de las físicas, que evita el efecto de empujar, esto nos permite
		//detectar si la imagen en concreto está en el piso u no
		enElPiso=Physics2D.OverlapCircle(detectorPiso.position,radioDelPiso,queEsPiso);
		//Mientras el personaje está pisando, va a activar la animación correspondiente
		animacion.SetBool("Pisando",enElPiso);
		//En la animacion tenemos una variable, que recibe una asignación, dependiendo de la posibilidad de saltar o caer
		animacion.SetFloat("Salto/Caida",rigidbody2D.velocity.y);

		//Una variable recibe la opcion cuando el configurador de Unity encargado del movimiento asociado a las teclas "⇐,⇒"
		float movimientoH=Input.GetAxis("Horizontal");

		//Variable que rebibe lo recolectado en la variable "movimientoH" de las teclas asociadas para el movimiento en "x"
		//y la misma es asociada a lo asociado en la animación
		animacion.SetFloat("Velocidad",Mathf.Abs(movimientoH));

		//Variable de movimiento sobre el eje de coordenadas "x", recibiendo lo recolectado en "movimientoH" & el resultado de
		//la velocidad del giro del personaje sobre su propio eje, al mismo tiempo la variable recibe lo asociado en la variable 
		//movimientoV para definir sobre que eje se va a mover la misma, en asociación con lo generado en el editor de Unity
		rigidbody2D.velocity=new Vector2(movimientoH*velocidadCaminar, rigidbody2D.velocity.y);

		// Turns only when the input sign disagrees with the facing; with no input (0) the facing
		// is kept.
		if((movimientoH>0)&&(deFrente==false)&&(!agachado)&&(!atacando)){
			//Método de rotación
			rotar180();
		}else if((movimientoH<0)&&(deFrente==true)&&(!agachado)&&(!atacando)){
			//Método de rotación
			rotar180();
		}
	}
	
	/// <summary>
	/// Le esta instancia posee la funcion de rotar el camaleon 
	/// </summary>
	public void rotar180(){
		// Mirroring by negating the x scale also mirrors children such as the ground detector.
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
	/// Le esta instancia posee la capacidad de asignar el valor indicado en la codificación
	/// con el objetivo de indicar su incapacidad de moverse y su respectiva animación
	/// </summary>
	public void morir (){
		//Elimina la propiedad del componente de físicas, que genera el movimiento de velocidad del objeto, indicando que
		//el personaje se quede estático en el punto que se encuentra
		velocidadCaminar=0;
		//llama al método que desactiva el cambio de la propiedad del renderer, con el objetivo de poder asignarle un color, de 
		//forma tal que se le cambia de color de nuevo y es indiferente de las propiedades de la luz de la escena
		desTransparentar();
		//Asocia el cambio del booleano con la codificación animación
		animacion.SetBool("muerte",true);
		//Método del componente transform que asigna el movimiento del objeto, indicanto el eje de acción
		transform.Translate(new Vector2 (0,1)*Time.deltaTime*10);
	}
	/// <summary>
	/// Le esta Metodo posee a capacidad de destransparentar, con el objetivo de 
	/// volver el personaje visible a los enemigos
	/// </summary>
	public void desTransparentar(){
		// The same sound plays when the invisibility ends and every frame during death, because
		// morir calls this method.
		audio.Play();
		transform.renderer.material.color= new Color(1,1,1,1);
		// While targetOn is false, pickups, keys and trigger hazards ignore the chameleon;
		// restoring it makes the chameleon both collectible-capable and vulnerable again.
		targetOn=true;
	}
}
