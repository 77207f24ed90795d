/*
 * A money pickup: on contact with the object tagged "cohete" it shows its effect, hides itself,
 * calls dinero_a_cohete on PlayerControl and removes itself after three seconds.
 */
using UnityEngine;

public class colision_dinero : MonoBehaviour
{

    public GameObject explosion;
    public Rigidbody rb_dinero;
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
            explosion.SetActive(true);
            Debug.Log("LEÑAZO AL COHETE");
            rb_dinero.detectCollisions = false;
            transform.localScale = new Vector3(0, 0, 0);
            control_cohete = other.gameObject.GetComponent<PlayerControl>();
            control_cohete.dinero_a_cohete();
            Destroy(gameObject, 3);

        }
    }
    /// <summary>
    /// Runs for every destruction, including scene unload, so Global_var.total_packs_dinero goes
    /// down once per pack.
    /// </summary>
    private void OnDestroy()
    {
        Global_var.total_packs_dinero--;
    }
}
