/*
 * Holds the user guid of the teammate a marker belongs to.
 */
using UnityEngine;

public class TeamerPointData : ComponentBase
{
    public string UserGuid { set; get; }
}
