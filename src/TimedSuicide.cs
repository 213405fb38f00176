/*
 * Destroys its object m_Time seconds after Start, leaving the death prefab at its position if one
 * is set. With the Fire effect, it also drifts 0.1 units left and 0.1 up every frame.
 */
using UnityEngine;

public class TimedSuicide : MonoBehaviour
{
	public GameObject m_InstanciateOnDeath;
	public float m_Time = 0;
	
	public enum Effect
    {
        None,
        Fire,
        Lightning
    }

    public Effect ChooseEffect = Effect.None;

    void Start()
    {
        Invoke("Die", m_Time);
    }

    void Die()
    {
        // An object given a death prefab leaves it where it was.
        if (m_InstanciateOnDeath != null)
            Instantiate(m_InstanciateOnDeath, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }

    void Update () {

        if (ChooseEffect == Effect.Fire)
        {
            transform.Translate(-0.1f, 0.1f,0);
        }
    }
}
