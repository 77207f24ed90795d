/*
 * A mine: when the object tagged "cohete" enters its trigger, it shows the explosion, hides itself
 * and calls impacto_en_cohete on PlayerControl. That object must carry a PlayerControl component.
 */
using UnityEngine;

public class colision_mina : MonoBehaviour
{
    public GameObject explosion;
    public Rigidbody rb_mina;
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
            // Turning collisions off before the delayed Destroy stops the same mine from hitting
            // the rocket twice.
            rb_mina.detectCollisions = false;
            transform.localScale = new Vector3(0, 0, 0);
            control_cohete = other.gameObject.GetComponent<PlayerControl>();
            control_cohete.impacto_en_cohete();
            Destroy(gameObject, 3);

        }
    }

    private void OnDestroy()
    {
        // As for the other pickups, the counter goes down however the mine is removed.
        Global_var.total_minas--;
    }


}
