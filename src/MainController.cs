/*
 * Base controller holding the resource loader that ProcessBase code reaches.
 */
using UnityEngine;

public class MainController : MonoBehaviour {
    public XMLResourcesController XMLResourcesControllerMemory;
}
