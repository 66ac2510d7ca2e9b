/*
 * Runs a column button: Drop spawns a coin of the side to move at the button's x position, tags it
 * with colour and column and passes the turn, and LateUpdate shows whose turn it is. The turn is
 * static, so all buttons share it and the win screen can read it after the scene changes.
 */
using UnityEngine;
using System;

public class UI_Game : MonoBehaviour {

    public GameObject gameMaster;
    public GameObject redCoin;
    public GameObject yellowCoin;
    public GameObject attachedCollider;

    private Quaternion coinRotation;
    private Vector3 coinPosition;

    /// <summary>
    /// 1 means red and -1 yellow; Start sets -1, so yellow drops first, and each Drop flips the
    /// sign.
    /// </summary>
    private static int move;

    private GameObject newCoin;

    private GameObject redsTurn;
    private GameObject yellowsTurn;

    public static int Move { get { return move; } }

    void Awake () {
        coinRotation = Quaternion.Euler(0, 90, 0);
        coinPosition = new Vector3(this.transform.position.x, 3.5f, 0.5f);

        redsTurn = GameObject.Find("RedsTurn");
        yellowsTurn = GameObject.Find("YellowsTurn");

    }

    void Start()
    {
        move = -1;
        newCoin = new GameObject();
    }

    void LateUpdate()
    {
        Turn();
    }

    public void Turn()
    {
       
       // 1 shows the red marker; any other value shows the yellow one.
       if(move == 1)
        {
            redsTurn.SetActive(true);
            yellowsTurn.SetActive(false);
            
        } else
        {
            yellowsTurn.SetActive(true);
            redsTurn.SetActive(false);
            
        }
    }

    public void Drop()
    {
        for(int i = 0; i < 7; i++)
        {
            // The button's name picks the column: "Button3" gives i = 2; nothing drops once the
            // attached slot holds a coin.
            if (this.gameObject.name.Equals("Button" + (i+1)) &&  !attachedCollider.GetComponent<Collide>().enter)
            {

                if (move == 1)
                {
                    newCoin = Instantiate(redCoin, coinPosition, coinRotation);
                }
                else if (move == -1)
                {
                    newCoin = Instantiate(yellowCoin, coinPosition, coinRotation);
                }

                newCoin.GetComponent<Coin>().master = gameMaster;
                newCoin.GetComponent<Coin>().Set(move, i);
                move *= -1;
            }
        }
    }
}
