/*
 * Holds two static values, haveflag and charamode, and no behaviour of its own.
 */
using UnityEngine;

public class noppo : MonoBehaviour
{
    public static bool haveflag;
    public static int charamode;
}
