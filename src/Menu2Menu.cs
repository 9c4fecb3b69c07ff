/*
 * On each left click or first touch, casts a ray from kamera; if the ray hits Menu2[0], that
 * object's parent is deactivated.
 */
using UnityEngine;

public class Menu2Menu : MonoBehaviour {
    public GameObject[] Menu2;
    public Camera kamera;
    public GameObject Nebo;
    void Start() {

    }

    void Update() {
        if (Input.GetMouseButtonDown(0)) {
            Ray rac = kamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(rac, out hit)) {
                if (hit.transform == Menu2[0].transform) {
                    Menu2[0].transform.parent.gameObject.SetActive(false);
                }
            }
        }
    }
}
