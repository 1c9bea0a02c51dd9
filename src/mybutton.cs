/*
 * The static HitChecker overloads report whether the ray from the mouse position hits the given
 * object's collider first. The ray comes from Camera.main or from the supplied camera. They call
 * through the instance that Start stores in the static mybutton field, so they rely on a
 * Mybutton's Start having run.
 */
using UnityEngine;

public class Mybutton : MonoBehaviour
{
    RaycastHit hit;
    Ray ray;
    public static Mybutton mybutton;
    // Use this for initialization
    void Start()
    {
        mybutton = new Mybutton();
    }


    public static bool HitChecker(GameObject button)
    {
        return mybutton.Basichit(button);
    }

    public static bool HitChecker(GameObject button, Camera hcamera)
    {
        return mybutton.Basichit(button, hcamera);
    }

    public bool Basichit(GameObject button)
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Only the nearest collider counts, so a button behind another collider returns false.
        if (Physics.Raycast(ray, out hit))
        {                   
			if (hit.collider.gameObject == button)
            {
                return true;
            }
            else
                return false;
        }
        else
            return false;
    }

    public bool Basichit(GameObject button, Camera camera)
    {
        ray = camera.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {                   
			if (hit.collider.gameObject == button )
            {               
                return true;
            }
            else
                return false;
        }
        else
            return false;
    }

}
