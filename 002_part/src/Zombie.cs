using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An attacker: it walks left while its animator's Walk is set, loses health when hit and dies at
/// zero.
/// </summary>
public class Zombie : MonoBehaviour
{
    public Animator myAnimator;
    public AudioSource audioSource;
    public float speed;
    public float continueSpeed;
    public float animSpeed;
    public int bloodVolume;
    public int bloodVolumeMax;
    public int attackPower;
    public Plant plant;
    public int pos_row;
    /// <summary>
    /// Shared by all attackers, so each new row placement draws above the earlier ones.
    /// </summary>
    protected static int orderOffset;

    protected virtual void Awake()
    {
        myAnimator = GetComponentInChildren<Animator>();
        audioSource = GetComponent<AudioSource>();
        continueSpeed = speed;
        bloodVolumeMax = bloodVolume;
    }

    protected virtual void Start()
    {
        myAnimator.SetBool("Walk", true);
    }

    protected virtual void Update()
    {
        if (myAnimator.GetBool("Walk"))
        {
            transform.position += Vector3.left * (speed * Time.deltaTime);
        }
    }

    public virtual void attack()
    {
        if (plant)
        {
            plant.beAttacked(attackPower, "beEated");
        }
    }

    /// <summary>
    /// Puts the attacker in a row; initPosY holds the y of each row.
    /// </summary>
    public virtual void setPosRow(int pos, List<float> initPosY = null)
    {
        pos_row = pos;
    }

    /// <summary>
    /// Takes hurt; a dead attacker takes nothing more, and one reaching zero dies.
    /// </summary>
    public virtual void beAttacked(int hurt)
    {
        if (bloodVolume <= 0) return;
        bloodVolume -= hurt;
        if (bloodVolume <= 0)
        {
            die();
        }
    }

    protected virtual void die()
    {
        speed = 0f;
        ZombieManagement.Instance?.minusZombieNumAll(this);
        Destroy(gameObject);
    }

    /// <summary>
    /// Called once the attacker is placed in its row; nothing more to set up here.
    /// </summary>
    public virtual void Init()
    {
    }

    protected virtual void OnTriggerEnter2D(Collider2D collision)
    {
    }

    protected virtual void OnTriggerExit2D(Collider2D collision)
    {
    }
}
