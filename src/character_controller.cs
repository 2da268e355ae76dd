/*
 * Each frame, reads arrow keys to turn and move, space to jump and left Ctrl to fire from the
 * laser2 child. Falling below y -30 pauses the game and shows the failure panel.
 */
using UnityEngine;

public class character_controller : MonoBehaviour {

    public GameObject bullet;
    Transform childpos;

    private float lf_turnspeed = 600.0f;
    private float lf_movespeed = 10.0f;

    void Start () {
        // Cached once as the spawn point for every shot in f_attack.
        childpos = transform.FindChild("laser2");

    }

    void Update () {
        f_move();
        if(transform.position.y<-30)
        {
            // Update keeps running at timeScale 0, so this check repeats every frame while the
            // player stays fallen.
            Time.timeScale = 0;
            GameObject.Find("Anchor6").transform.FindChild("Panel6").gameObject.SetActive(true);
		    GameObject.Find("gameresult2").GetComponent<UILabel>().text = "미션실패(mission failed)\r\n[돌발상황]게임밖으로....[~_~]";
        }
    }

    void f_move()
    {
        //좌우회전
        if(Input.GetKey("right"))
        {   
            // 0.1 × 600 gives a turn rate of 60 degrees per second.
            transform.Rotate(0, 0.1f*lf_turnspeed * Time.deltaTime, 0);
        }
        if(Input.GetKey("left"))
        {   
            transform.Rotate(0, -0.1f*lf_turnspeed * Time.deltaTime, 0);
        }
        if(Input.GetKey("up"))
        {
        transform.Translate(Vector3.forward * lf_movespeed * Time.deltaTime);
        }
        //뒤로
        if(Input.GetKey("down"))
        {
        transform.Translate(Vector3.back * lf_movespeed * Time.deltaTime);
        }
        //점프
        if(Input.GetKeyDown("space"))
        {
            // Jumps only near the ground (y below 1), which blocks repeated jumps in mid-air.
            if(transform.position.y<1)
            {
                transform.GetComponent<Rigidbody>().AddForce(Vector3.up*500);
                GetComponent<AudioSource>().Play();
            }
        }

        //왼쪽컨트롤,발사
        if(Input.GetKeyDown(KeyCode.LeftControl))
        {
            f_attack();
        }
    }

    void f_attack()
    {
        // The bullet faces the player's forward so its own Start pushes it along that direction.
        Instantiate(bullet, childpos.position,Quaternion.LookRotation(transform.forward));
    }

}
