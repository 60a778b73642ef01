/*
 * A component that holds a public number and a muki string, with no behaviour of its own.
 */
using UnityEngine;

public class stoppoint : MonoBehaviour
{
    public int no;
    public string muki;
}
