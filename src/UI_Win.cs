/*
 * Shows the winner's sprite on the win screen and offers a replay or a return to the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Win : MonoBehaviour {

    public Sprite red;
    public Sprite yellow;

    // Use this for initialization
    void Start () {
        if (this.gameObject.name.Equals("img_Winner"))
        {
            // Drop flips Move after every coin, so -1 means red (1) dropped last and is shown as
            // the winner.
            if (UI_Game.Move == -1)
            {
                print("RedWins");
                gameObject.GetComponent<Image>().sprite = red;
            }else if (UI_Game.Move == 1)
            {
                print("YellowWins");
                gameObject.GetComponent<Image>().sprite = yellow;
            }
        }
	    
	}
	
    public void Again()
    {
        Application.LoadLevel("Game");
    }

    public void Menu()
    {
        Application.LoadLevel("Menue");
    }
}
