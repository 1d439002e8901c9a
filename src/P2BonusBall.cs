/*
 * Drives a bonus ball fired from player2's side: it launches leftward and gets a random push on
 * every collision. It scores blocks for player2, can spawn further bonus balls, and is destroyed
 * at either side wall. Update keeps its speed between 7 and 8 so the pushes and bounces never
 * stall it or let it run away.
 */
using UnityEngine;

public class P2BonusBall : MonoBehaviour {

    private Rigidbody2D rig;
    private p2_bar p2;
    private BlockMain bm;
    public AudioClip impact;
    private AudioSource audio;

    private int Rand;
    private float MaxSpeed = 8f;
    // お邪魔ボールの最大速度
    private float MinSpeed = 7f;
    // お邪魔ボールの最小速度

    // Use this for initialization
    void Start () {
        p2 = FindObjectOfType<p2_bar>();
        rig = this.GetComponent<Rigidbody2D>();
        // The starting speed is between 8 and about 8.54; for example, (-8, 3) has magnitude 8.54,
        // so the first Update may scale it down to 8.
        rig.velocity = new Vector3(-8, Random.Range(-3.0f, 3.0f), 0);
        bm = FindObjectOfType<BlockMain>();

        audio = this.GetComponent<AudioSource>();
    }

    /// <summary>
    /// オブジェクトがぶつかった時
    /// </summary>
    /// <param name="col">Col.</param>
    void OnCollisionEnter2D(Collision2D col)
    {
        // Random.Range(0, 4) yields 0 to 3, so exactly one of the four pushes of 10 happens on
        // every collision before the tag checks.
        Rand = Random.Range(0, 4);
        if (Rand == 0)
        {
            rig.AddForce(Vector3.up * 10);
        }
        else if (Rand == 1)
        {
            rig.AddForce(Vector3.down * 10);
        }
        else if (Rand == 2)
        {
            rig.AddForce(Vector3.right * 10);
        }
        else if (Rand == 3)
        {
            rig.AddForce(Vector3.left * 10);
        }


        //playerオブジェクトとぶつかったら
        if (col.gameObject.tag == "player1" || col.gameObject.tag == "player2")
        {
            audio.PlayOneShot(impact, 0.3f);
            audio.pitch = 0.98f;
        }

        // A catchobj2p block is worth 1 point to player2 and a catchobj1p block worth 2; unlike
        // the player1 balls, block hits leave the pitch as it is.
        if (col.gameObject.tag == "catchobj2p")
        {
            audio.PlayOneShot(impact, 0.3f);
            col.gameObject.SetActive(false); // 歩数ブロックを無効にする
            p2.AddScore(1);
        }
        if (col.gameObject.tag == "catchobj1p")
        {
            audio.PlayOneShot(impact, 0.3f);
            col.gameObject.SetActive(false); // 歩数ブロックを無効にする
            p2.AddScore(2);
        }
        if (col.gameObject.tag == "catchobjbonus")
        {
            audio.PlayOneShot(impact, 0.3f);
            BlockMain BMain = FindObjectOfType<BlockMain>();
            // Each bonus block hit spawns another bonus ball at player2's bar, so bonus balls can
            // multiply.
            BMain.MakeP2BonusBall();
            col.gameObject.SetActive(false); // 歩数ブロックを無効にする
            p2.AddScore(1);
        }
        if (col.gameObject.name == "wall_l" || col.gameObject.name == "wall_r")
        {
            // P2BallIn is not touched, so p2_bar's respawn countdown never depends on bonus balls.
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update () {
        // A speed above 8 is scaled down to 8.
        if (rig.velocity.magnitude > MaxSpeed)
        {
            // Normalizing and then scaling keeps the direction, and a zero velocity normalizes to
            // zero and so stays zero.
            rig.velocity = rig.velocity.normalized;
            rig.velocity *= MaxSpeed;
        }

        // A speed below 7 is scaled up to 7.
        if (rig.velocity.magnitude < MinSpeed)
        {
            rig.velocity = rig.velocity.normalized;
            rig.velocity *= MinSpeed;
        }
    }
}
