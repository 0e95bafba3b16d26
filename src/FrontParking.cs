/*
 * Tracks whether a collider tagged "Car" overlaps this trigger, exposing the result through a
 * static flag.
 */
using UnityEngine;

public class FrontParking : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one value and the latest enter or exit wins.
    /// </summary>
    public static bool frontParking;

    private void Start()
    {
        frontParking = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Car"))
        {
            frontParking = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Car"))
        {
            frontParking = false;
        }
    }
}
