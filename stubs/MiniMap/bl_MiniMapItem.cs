// Stand-in for the minimap asset's item component: LevelsManager only declares a field of it.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
}
