/*
 * Static banner calls on a MonoBehaviour; each body is empty, returning immediately.
 */
using UnityEngine;

public class AdBinding : MonoBehaviour
{
    public static void CreateAdBanner()
    {
    }

    public static void RemoveAdBanner()
    {
    }

    public static void SetBottom(int bBottom)
    {
    }
}
