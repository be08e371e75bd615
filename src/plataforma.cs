/*
 * Moves a platform rightward once the camaleon transform comes within distancia, carrying it as a
 * child until a "tope"-tagged collision stops it, detaches it and disables the component.
 */
using UnityEngine;

[System.Serializable]
public class plataforma : MonoBehaviour {

	public Transform camaleon;
	private Animator animacion;
	public float distancia;
	public float velocidad;
	private bool activado;
	void  Start (){
		animacion = GetComponent<Animator>();
	}
	void  Update (){
		if (activado) {
			// Parenting makes camaleon ride along with each Translate below.
			camaleon.parent = transform;
			animacion.SetBool("1",true);
			// Translate defaults to local space; scaling by Time.deltaTime makes velocidad units
			// per second.
			transform.Translate(new Vector2(1,0) * Time.deltaTime * velocidad);
		} else {

			if (Vector2.Distance(transform.position, camaleon.position) <= distancia) {
				activado = true;
			}
		}
	}
	void  OnCollisionEnter2D ( Collision2D colision  ){
		if ((colision.gameObject.tag == "tope")) {
			// The platform is done: disabling it keeps Update from activating it again.
			velocidad = 0;
			camaleon.parent = null;
			animacion.SetBool("1",false);
			activado = false;
			enabled = false;
		}
	}
}
