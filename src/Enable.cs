/*
 * Turns on each GameObject assigned in the inspector whenever Execute runs.
 */
using UnityEngine;

public class Enable : MonoBehaviour
{
    [SerializeField]
    private GameObject[] _objects;

    public void Execute()
    {
        foreach (var item in _objects)
        {
            item.SetActive(true);
        }
    }
}
