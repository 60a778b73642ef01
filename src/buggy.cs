/*
 * A component that holds one public integer, mode, and has no behaviour of its own.
 */
using UnityEngine;

public class buggy : MonoBehaviour
{
    public int mode;
}
