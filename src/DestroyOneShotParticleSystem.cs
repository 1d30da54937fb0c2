using UnityEngine;
using System.Collections.Generic;

public class DestroyOneShotParticleSystem : MonoBehaviour
{
    private List<ParticleSystem> ps;

    public void Start()
    {
        // Find child particle systems
        ps = new List<ParticleSystem>();
        GetComponentsInChildren<ParticleSystem>(ps);
    }


    public void Update()
    {
        // Destroy game object when all particles are dead
        if (!ps.Exists(x => x.IsAlive()))
        {
            Destroy(gameObject);
        }
    }
}
