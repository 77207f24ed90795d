/*
 * A repair pickup: when the object tagged "cohete" touches it, it plays its sound, turns off
 * collisions, calls reparar_cohete on PlayerControl, hides itself and is destroyed after two
 * seconds.
 */
using UnityEngine;

public class colision_herramienta : MonoBehaviour
{

    public GameObject efecto;
    PlayerControl control_cohete;
    public Rigidbody rb_herramienta;
    public AudioSource sonido;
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
            sonido.Play();
            rb_herramienta.detectCollisions = false;
            Debug.Log("Reparamos el COHETE");
            control_cohete = other.gameObject.GetComponent<PlayerControl>();
            control_cohete.reparar_cohete();
            transform.localScale = new Vector3(0, 0, 0);
            Destroy(gameObject, 2);

        }
    }

    /// <summary>
    /// Decrements the shared repair item counter whenever this object is destroyed for any reason.
    /// </summary>
    private void OnDestroy()
    {
        Global_var.total_items_reparacion--;
    }
}
