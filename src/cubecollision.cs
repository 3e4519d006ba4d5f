/*
 * Shows a germ and eye display while a Player-tagged collider is inside this trigger. While
 * inside, the germ object travels with the player. On leaving, both are hidden and the germ object
 * is re-attached to a forward-direction object.
 */
using System;
using UnityEngine;

[Serializable]
public class cubecollision : MonoBehaviour
{
	public GameObject germs;

	public GameObject eyes;

	public Material materialEyes;

	public Material materialGerms;

	public Material materialTrans;

	public GameObject thePlayer;

	public GameObject forwardDirection;

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("triggere entered " + other.gameObject.tag);
		// Colliders with any other tag only log a message and change nothing.
		if (other.gameObject.tag == "Player")
		{
			this.germs.renderer.material = this.materialGerms;
			// Parenting to the player makes the germ object follow the player's movement while the
			// trigger is occupied.
			this.germs.transform.parent = this.thePlayer.transform;
			this.eyes.renderer.material = this.materialEyes;
		}
		else
		{
			Debug.Log("not the head colliding");
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			this.eyes.renderer.material = this.materialTrans;
			this.germs.renderer.material = this.materialTrans;
			// On exit the germ object is handed back to the forward-direction object instead of
			// staying attached to the player.
			this.germs.transform.parent = this.forwardDirection.transform;
		}
	}

	public virtual void Main()
	{
	}
}
