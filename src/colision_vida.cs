using UnityEngine;

/// <summary>
/// Holds no behaviour; both Unity callbacks are empty.
/// </summary>
public class colision_vida : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
