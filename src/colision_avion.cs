/*
 * When the object tagged "cohete" enters this trigger, the obstacle shows its explosion, hides
 * itself and reports the hit to that object's PlayerControl.
 */
using UnityEngine;

public class colision_avion : MonoBehaviour
{
    public GameObject explosion;
    public Rigidbody rb_avion;
    PlayerControl control_cohete;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "cohete")
        {
            explosion.SetActive(true);
            Debug.Log("LEÑAZO AL COHETE");
            // Collisions are turned off right away, so the hit is handled only once during the
            // three seconds before Destroy runs.
            rb_avion.detectCollisions = false;
            transform.localScale = new Vector3(0, 0, 0);
            control_cohete = other.gameObject.GetComponent<PlayerControl>();
            control_cohete.impacto_en_cohete();
            Destroy(gameObject, 3);

        }
    }
}
