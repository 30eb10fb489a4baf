/*
 * An empty MonoBehaviour, so attaching it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class add_chartboost : MonoBehaviour
{
}
