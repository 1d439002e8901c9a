/*
 * Drives player1's main ball: it launches rightward, gets a random push on every collision, scores
 * blocks for player1 and can spawn bonus balls. Hitting either side wall clears BlockMain's
 * P1BallIn and destroys the ball, which lets p1_bar count down and spawn the next one. Update
 * keeps its speed between 7 and 8.
 */
using UnityEngine;

public class p1_ball : MonoBehaviour {

    private Rigidbody2D rig;
    private p1_bar p1;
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
        p1 = FindObjectOfType<p1_bar>();
        rig = this.GetComponent<Rigidbody2D>();
        // The starting speed is between 8 and about 8.54; for example, (8, 3) has magnitude 8.54,
        // so the first Update may scale it down to 8.
        rig.velocity = new Vector3(8, Random.Range(-3.0f, 3.0f), 0);
        bm = FindObjectOfType<BlockMain>();

        audio = this.GetComponent<AudioSource>();
    }

    /// <summary>
    /// オブジェクトがぶつかった時
    /// </summary>
    /// <param name="col">Col.</param>
    void OnCollisionEnter2D(Collision2D col)
    {
        // Random.Range(0,4) yields 0 to 3, so exactly one push of 10 is applied on every
        // collision, even against walls.
        Rand = Random.Range(0,4);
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
            audio.pitch = 1.07f;
        }

        // A catchobj1p block gives player1 1 point and a catchobj2p block gives 2, and
        // deactivating the block keeps it from scoring twice.
        if (col.gameObject.tag == "catchobj1p")
        {
            audio.PlayOneShot(impact, 0.3f);
            audio.pitch = 1.05f;
            col.gameObject.SetActive(false); // 歩数ブロックを無効にする
            p1.AddScore(1);
        }
        if (col.gameObject.tag == "catchobj2p")
        {
            audio.PlayOneShot(impact, 0.3f);
            audio.pitch = 1.05f;
            col.gameObject.SetActive(false); // 歩数ブロックを無効にする
            p1.AddScore(2);
        }
        if (col.gameObject.tag == "catchobjbonus")
        {
            audio.PlayOneShot(impact, 0.3f);
            audio.pitch = 1.05f;
            BlockMain BMain = FindObjectOfType<BlockMain>();
            // Spawns a bonus ball at player1's bar without touching P1BallIn, so this ball stays
            // the one p1_bar waits on.
            BMain.MakeP1BonusBall();
            col.gameObject.SetActive(false); // 歩数ブロックを無効にする
            p1.AddScore(1);
        }
        if (col.gameObject.name == "wall_l") {
            // Clearing P1BallIn lets p1_bar start its 61-frame countdown to the next ball, and
            // both walls do the same.
            bm.P1BallIn = 0;
            Destroy(gameObject);
        }
        if (col.gameObject.name == "wall_r")
        {
            bm.P1BallIn = 0;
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
