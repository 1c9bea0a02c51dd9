using UnityEngine;

public class PathShow : MonoBehaviour {

    //Childs Of Parent
    public Transform[] AllPaths;

    public Color Cgizmoz;

	/// <summary>
	/// GetComponentsInChildren includes this transform at index 0. Lines join each entry from index
	/// 2 onward to the entry before it.
	/// </summary>
	void OnDrawGizmos () {
	
        //we need to store all of our Gameobjects wich is holding the position
        AllPaths = transform.GetComponentsInChildren<Transform>();
        Gizmos.color = Cgizmoz;

        //Draw a line between each and every object
        for (int i = 0; i <  AllPaths.Length; i++)
        {
            if (i > 1 && AllPaths[i] != transform)
            {
                int PreIndex = i -1;

                Gizmos.DrawLine(AllPaths[PreIndex].position, AllPaths[i].position);
            }
        }
	}
}
