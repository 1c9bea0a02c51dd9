using UnityEngine;

/// <summary>
/// Walks a passenger or drives a traffic car forward, along its own facing, while enabled.
/// </summary>
public class CharterScript : MonoBehaviour
{
	// Units per second.
	public float speed = 1f;

	void Update()
	{
		transform.position += transform.forward * speed * Time.deltaTime;
	}
}
