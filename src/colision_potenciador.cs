/*
 * A turbo pickup: when the object tagged "cohete" touches it, it turns off collisions, hides
 * itself, calls activa_turbo on PlayerControl and is destroyed two seconds later.
 */
using UnityEngine;

public class colision_potenciador : MonoBehaviour
{
    public GameObject explosion;
    public Rigidbody rb_potenciador;
    private PlayerControl control_cohete;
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
            Debug.Log("LEÑAZO AL COHETE");
            rb_potenciador.detectCollisions = false;
            transform.localScale = new Vector3(0, 0, 0);
            control_cohete = other.gameObject.GetComponent<PlayerControl>();
            control_cohete.activa_turbo();
            Destroy(gameObject, 2);

        }
    }

    /// <summary>
    /// Decrements the shared count of boosters however the object is removed.
    /// </summary>
    private void OnDestroy()
    {
        Global_var.total_potenciador--;
    }
}
