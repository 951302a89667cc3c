/*
 * Swaps the ball between fire and normal looks by changing its mesh material and playing or
 * stopping the particle systems tagged PSystem, which Awake gathers once and stops at scene start.
 */
using UnityEngine;

public class Ball_scripts : MonoBehaviour {

    public Material fireBallMaterial;
    public Material normalBallMaterial;

    private GameObject[] particles;
	// Use this for initialization
    void Awake()
    {
        // Found across the whole scene, not among this ball's children, so a call on any ball
        // affects every system found here.
        particles = GameObject.FindGameObjectsWithTag("PSystem");
        foreach (GameObject part in particles)
        {
            if (part)
                part.GetComponent<ParticleSystem>().Stop();
        }
    }
    
    public void ConvertToFireBall()
    {
        MeshRenderer mr = GetComponent<MeshRenderer>();
        mr.material = fireBallMaterial;
        foreach (GameObject part in particles)
        {
            if (part)
            part.GetComponent<ParticleSystem>().Play();
        }
    }

    public void ConvertToNormalBall()
    {
        MeshRenderer mr = GetComponent<MeshRenderer>();
        mr.material = normalBallMaterial;
        foreach (GameObject part in particles)
        {
            if (part)
                part.GetComponent<ParticleSystem>().Stop();
        }
    }

}
