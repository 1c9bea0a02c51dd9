using UnityEngine;

public class ScrollBehaviour : MonoBehaviour {
	/// <summary>
	/// The material index to update when animating UVs
	/// </summary>
	public int materialIndex = 0;
	/// <summary>
	/// The UV animation rate.
	/// </summary>
	public Vector2 uvAnimationRate = new Vector2 (1.0f, 0.0f);
	/// <summary>
	/// The name of the texture in the materials
	/// </summary>
	public string textureName = "_MainTex";
	/// <summary>
	/// The accumulated offset.
	/// </summary>
	Vector2 uvOffset = Vector2.zero;
	
	/// <summary>
	/// LateUpdate is called after Update each frame
	/// </summary>
	void LateUpdate () {
		uvOffset += (uvAnimationRate * Time.deltaTime);
		GetComponent<Renderer>().materials[materialIndex].SetTextureOffset(textureName, uvOffset);
	}
}
