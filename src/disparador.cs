/////////////////////////////////////////////////////////////////////
///////////////              Disparador              ////////////////
/// 
/// Se encarga de darle las funciones requerida a los disparadores que
/// poseen los npcs 
/////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Projectile spawner: each frame while the shared static activo is true, it fires a clone moving
/// along its local right.
/// </summary>
public class disparador : MonoBehaviour {
	/// <summary>
	/// Declara la variable de tipo Rigidbody 2D
	/// </summary>
	public Rigidbody2D objeto;

	/// <summary>
	/// Declara la velocidad en el que se mueve el rigibody que se le asocie
	/// </summary>
	public float velocidad;

	/// <summary>
	/// Con este booleano estático es posible invocarlo los distintos objetos que lo necesiten 
	/// </summary>
	static public bool activo;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {

	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		// activo is shared by every shooter; any one of them turning it off stops all of them.
		if (activo==true){
			//Antes de que desactive el disparador se invoca el metodo desactivar y se le asigna un tiempo 
			Invoke("desActivar",0.01f);
			// The "as" cast gives null if objeto is not a Rigidbody2D prefab, and setting velocity
			// would then fail.
			Rigidbody2D cloneInstance =null;
			//La variable de tipo rigidbody se le asigna la función de instanciar rigidbody, a su vez se le asigna la posición y rotación en la que debe aparecer
			cloneInstance = Instantiate (objeto ,transform.position, transform.rotation)as Rigidbody2D;
			//Para finalizar le asigna una velocidad al objeto que el disparador debe disparar.
			cloneInstance.velocity = transform.TransformDirection(Vector2.right*velocidad);
		}
	}

	/// <summary>
	/// Metodo para desactivar el disparador 
	/// </summary>
	public void desActivar(){
		// Because the timer is scheduled every frame, shooting keeps going for about 0.01 s past
		// the last frame where activo was true.
		activo=false;
	}
}
