/*
 * Holds one inspector flag for whether lightmap UVs are generated.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SimpleMeshCombineMaster : MonoBehaviour
{

    public bool generateLightmapUV = false;
}
