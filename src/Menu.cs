/*
 * An empty MonoBehaviour subclass, used as the type of every menu panel.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
}
