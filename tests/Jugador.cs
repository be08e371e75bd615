/*
 * Tests of the player chameleon's controls: walking and turning, jumping and landing, crouching,
 * invisibility, the tongue attack and death. Each test creates a chameleon with NuevoCamaleon,
 * runs frames with keys held through Frames, and checks the Rigidbody2D velocity, the transform,
 * Animator parameters and static flags such as Camaleon.muerto and Camaleon.targetOn.
 */
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

// Jobs 1 to 6: the chameleon.
public class Jugador : Escena {

	[Fact]
	public void CaminaYGira() {
		Camaleon camaleon = NuevoCamaleon();
		Animator animacion = camaleon.GetComponent<Animator>();
		Frames(5, RightArrow);
		// A speed of 20 ending at x 2 after five frames means 0.1 seconds of motion, 0.02 seconds
		// per frame.
		Assert.Equal(20, camaleon.rigidbody2D.velocity.x);
		Assert.Equal(2, camaleon.transform.position.x, 3);
		Assert.Equal(1, animacion.GetFloat("Velocidad"));
		Assert.True(animacion.GetBool("Pisando"));
		Frames(5, LeftArrow);
		Assert.Equal(-20, camaleon.rigidbody2D.velocity.x);
		// Turning left is shown by mirroring: localScale.x becomes -1.
		Assert.Equal(-1, camaleon.transform.localScale.x);
	}

	[Fact]
	public void SaltaYVuelveAlPiso() {
		Camaleon camaleon = NuevoCamaleon();
		Frames(2);
		Frames(1, Space);
		Frames(20);
		Assert.True(camaleon.transform.position.y > 2);
		Assert.False(camaleon.GetComponent<Animator>().GetBool("Pisando"));
		Frames(100);
		// After landing, the chameleon rests at y 0.5, the same height it keeps while crouched or
		// attacking.
		Assert.Equal(0.5f, camaleon.transform.position.y);
		Assert.True(camaleon.GetComponent<Animator>().GetBool("Pisando"));
	}

	[Fact]
	public void SeAgachaSinSaltarYSeLevanta() {
		Camaleon camaleon = NuevoCamaleon();
		Animator animacion = camaleon.GetComponent<Animator>();
		Frames(2);
		// Holding DownArrow wins over RightArrow: horizontal speed stays 0 while crouched.
		Frames(3, DownArrow, RightArrow);
		Assert.True(animacion.GetBool("Agacharse"));
		Assert.Equal(0, camaleon.rigidbody2D.velocity.x);
		// Space while crouched must not jump, so y is still 0.5 five frames later.
		Frames(1, DownArrow, Space);
		Frames(5, DownArrow);
		Assert.Equal(0.5f, camaleon.transform.position.y);
		// Releasing DownArrow and walking sets desAgacharse and restores the full speed of 20.
		Frames(2, RightArrow);
		Assert.True(animacion.GetBool("desAgacharse"));
		Assert.Equal(20, camaleon.rigidbody2D.velocity.x);
	}

	/// <summary>
	/// UpArrow makes the chameleon invisible: it turns translucent blue, plays its sound and clears
	/// Camaleon.targetOn. The fruit at x 2, the trap at 3 and the key at 4 are then walked through
	/// with no effect.
	/// </summary>
	[Fact]
	public void InvisibleLoIgnoranFrutaLlaveYTrampa() {
		Camaleon camaleon = NuevoCamaleon();
		frutasYdiamantes fruta = Caja("fruta", 2, 0.5f, trigger: true).AddComponent<frutasYdiamantes>();
		fruta.sonido = Sonido();
		Caja("trampa", 3, 0.5f, trigger: true).AddComponent<objetoMortal>();
		Caja("llave", 4, 0.5f, trigger: true).AddComponent<Llave>().sonido = Sonido();
		Frames(1, UpArrow);
		Assert.Equal(new Color(0, 0.2f, 0.5f, 0.3f), camaleon.renderer.material.color);
		Assert.True(camaleon.audio.isPlaying);
		Assert.False(Camaleon.targetOn);
		Frames(15, RightArrow);
		Assert.True(fruta);
		Assert.False(Camaleon.muerto);
		Assert.False(pasarNivel.llave);
		Frames(34);
		// This second UpArrow comes while the chameleon is still invisible; the normal white
		// colour and targetOn are back by the end of the next 155 frames.
		Frames(1, UpArrow);
		Frames(155);
		Assert.Equal(new Color(1, 1, 1, 1), camaleon.renderer.material.color);
		Assert.True(Camaleon.targetOn);
		// A fresh UpArrow now starts another invisibility that outlasts 100 frames but ends before
		// 200.
		Frames(1, UpArrow);
		Frames(100);
		Assert.False(Camaleon.targetOn);
		Frames(100);
		Assert.True(Camaleon.targetOn);
	}

	/// <summary>
	/// Unlike the invisible case above, a visible chameleon dies on the same trigger trap.
	/// </summary>
	[Fact]
	public void TrampaDeTriggerMataAlVisible() {
		NuevoCamaleon();
		Caja("trampa", 2, 0.5f, trigger: true).AddComponent<objetoMortal>();
		Frames(5, RightArrow);
		Assert.True(Camaleon.muerto);
	}

	[Fact]
	public void AtacaConLaLenguaSinSaltar() {
		Camaleon camaleon = NuevoCamaleon();
		// The tongue is a separate object with its own Animator; X held for two frames sets its
		// bool "1".
		GameObject lengua = new GameObject("lengua");
		Animator animacion = lengua.AddComponent<Animator>();
		lengua.AddComponent<lenguaCamaleon>();
		Frames(2);
		Frames(2, X);
		Assert.True(animacion.GetBool("1"));
		// Space while attacking is ignored; after one frame without X, Space jumps again.
		Frames(1, X, Space);
		Frames(5, X);
		Assert.Equal(0.5f, camaleon.transform.position.y);
		Frames(1);
		Frames(1, Space);
		Frames(5);
		Assert.True(camaleon.transform.position.y > 1);
	}

	[Fact]
	public void MuereYReiniciaElNivel() {
		Camaleon camaleon = NuevoCamaleon();
		// This mortal box is not a trigger, so death here comes from a solid collision.
		Caja("mortal", 2, 0.5f).AddComponent<objetoMortal>();
		Sonido().AddComponent<estadisticas>().nivel = "Nivel1";
		Frames(5, RightArrow);
		Assert.True(Camaleon.muerto);
		Assert.True(camaleon.GetComponent<Animator>().GetBool("muerte"));
		// Once dead, the body ignores RightArrow and rises above the height where it died; after
		// 100 frames the level named in estadisticas.nivel loads again.
		float altura = camaleon.transform.position.y;
		Frames(5, RightArrow);
		Assert.Equal(0, camaleon.rigidbody2D.velocity.x);
		Assert.True(camaleon.transform.position.y > altura);
		Frames(100);
		Assert.Equal("Nivel1", Application.loadedLevelName);
	}
}
