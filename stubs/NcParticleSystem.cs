// Stand-in for NcParticleSystem (the FXMaker effects plug-in): a plain component that can be
// turned on and off; no particles are drawn.
using UnityEngine;

public class NcParticleSystem : MonoBehaviour
{
}
