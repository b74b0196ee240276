/*
 * Empty component with no behaviour; attaching it changes nothing.
 */
using UnityEngine;

public class MyLocalNotification : MonoBehaviour
{
}
