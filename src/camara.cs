/////////////////////////////////////////////////////////////////////////
////////////////////////        Camara        ///////////////////////////
///
/// El objeto transform camara recibe en su posición sobre la coordenada
/// "x" del camaleon, para que acompañe la imagen en todo momento, a su 
/// vez esta misma funcionalidad se puede ver invocada desde el cartelExit
/// con su antecesor detenerCamara, para su desactivación
/////////////////////////////////////////////////////////////////////////
using UnityEngine;

/// <summary>
/// Follows the chameleon on x and keeps z at the chameleon's z plus distanciaZ; once cartelExit
/// fires, it locks onto the sign's x instead.
/// </summary>
public class camara : MonoBehaviour {

	//Instancia al transform camaleon para asignarle en el editor
	public Transform camaleon;

	//Instancia al transform cartelExit para asignarle en el editor
	public Transform cartelExit;

	//Variable de separacion entre el personaje y la camara, en el eje de coordenadas Z
	public float distanciaZ;

	//Variable estatica para realizar contacto de la camara con la instancia cartelExit
	public static bool detenerCamara;

	/// <summary>
	/// Inicializa la instancia Del Script
	/// </summary>
	void Start () {
		//Asigna un valor false a detenerCamara para iniciar la funcionalidad del personaje al mantenerse en el centro de la captura
		detenerCamara=false;
	}
	/// <summary>
	/// Actualiza la instancia Del Script en cada cuadro
	/// </summary>
	void Update () {
		///El "NumeroDeVariable" recibe un valor en el eje de coordenadas en "z" proveniente del personaje, la suma del mismo con
		///la separación de la distancia asignada para definir la perspectiva de captura sobre el personaje. Luego el Vector3 de
		///la camara recibe variables, para asignarle al vector y además permite que cuando se da el condicional el vector cualquiera de
		///los dos recibe comparación con lo actual del vector de la camara en el eje de coordenadas indicado, después el componente
		///transform de la cámara recibe lo generado basado en el vector&variable a quien se le asigne el particular cambio
		float distanciaCalculoZ=camaleon.position.z + distanciaZ;
		// y is never changed, so the camera does not follow jumps.
		Vector3 vectorFijoDeCamara= transform.position;
		// For example, with the chameleon at z 0 and distanciaZ -10, the camera sits at z -10.
		transform.position = vectorFijoDeCamara=new Vector3 (vectorFijoDeCamara.x,vectorFijoDeCamara.y, distanciaCalculoZ);
		
		///Tras el analisis del condicional determinar si el estado del personaje como el del cartelExit, comparar la posición del
		///camaleon con el proceso del vector de la camara, a su vez actualizar el componente transform de la camara. En caso de que
		///el booleano sea true, el proceso es similar solo que comparando la posición del cartelExit con su vector y transform
		if (detenerCamara==false){
			// Horizontal follow with no smoothing.
			float calculoPosicionX = camaleon.position.x;
			Vector3 posicionEnX = transform.position;
			transform.position= posicionEnX = new Vector3 (calculoPosicionX, posicionEnX.y, posicionEnX.z);
			
		}else if (detenerCamara==true){
			// Stays fixed on the sign's x until the next scene load resets detenerCamara in Start.
			float calculoPosicionX = cartelExit.position.x;
			Vector3 posicionEnX = transform.position;
			transform.position= posicionEnX = new Vector3 (calculoPosicionX, posicionEnX.y, posicionEnX.z);
		}
	}
}
