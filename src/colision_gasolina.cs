/*
 * A fuel pickup: when the object tagged "cohete" touches it, it plays its sound, calls
 * recarga_gasofa on PlayerControl, hides itself and is destroyed two seconds later.
 */
using UnityEngine;

public class colision_gasolina : MonoBehaviour
{
    public GameObject efecto;
    PlayerControl control_cohete;
    public AudioSource sonido;
    public Rigidbody rb_gasofa;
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
            Debug.Log("PILLO GASOFA");
            rb_gasofa.detectCollisions = false;
            control_cohete = other.gameObject.GetComponent<PlayerControl>();
            control_cohete.recarga_gasofa();
            transform.localScale = new Vector3(0, 0, 0);
            Destroy(gameObject, 2);

        }
    }
    /// <summary>
    /// Decrements the shared fuel can counter however the object is destroyed, the delayed Destroy
    /// included.
    /// </summary>
    private void OnDestroy()
    {
        Global_var.total_latas_gasofa--;
    }
}
