/*
 * Tracks in one static flag whether an object tagged Car is inside this trigger: Start clears it,
 * entering sets it and leaving clears it.
 */
using UnityEngine;

public class BackParking : MonoBehaviour
{
    public static bool backParking;

    private void Start()
    {
        backParking = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Car"))
        {
            backParking = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Car"))
        {
            backParking = false;
        }
    }
}
