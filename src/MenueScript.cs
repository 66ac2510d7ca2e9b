/*
 * Drives the main menu: the default, options and credits panels are swapped by hiding all three
 * and showing one, the start button loads the game scene, and the sound button flips its on/off
 * labels and the menu's own flag while asking the SoundScript object to flip its sound on its next
 * Update.
 */
using UnityEngine;

public class MenueScript : MonoBehaviour {

    public GameObject defaultMenue;
    public GameObject optionMenue;
    public GameObject credits;
    
    public GameObject soundTextOn;
    public GameObject soundTextOff;

    public GameObject soundObject;

    public bool soundOn;

    // Use this for initialization
    void Start () {

        soundOn = true;

    }
	
	// Update is called once per frame
	void Update () {
	

	}

    public void ToGame()
    {
        Application.LoadLevel("Game");
    }

    public void Options()
    {
        Deactivate();
        optionMenue.SetActive(true);

    }

    public void Credits()
    {
        Deactivate();
        credits.SetActive(true);
    }

    public void Default()
    {
        Deactivate();
        defaultMenue.SetActive(true);
    }

    /// <summary>
    /// Both branches ask for the same flip, since SoundScript toggles its own flag; the two flags
    /// match only because both start true.
    /// </summary>
    public void Sound()
    {
        if (soundOn)
        {
            soundTextOn.SetActive(false);
            soundTextOff.SetActive(true);
            soundOn = false;

            
            SoundScript soundScript = soundObject.GetComponent<SoundScript>();
            soundScript.SetDirty();
            
        }
        else
        {
            soundTextOn.SetActive(true);
            soundTextOff.SetActive(false);
            soundOn = true;

            SoundScript soundScript = soundObject.GetComponent<SoundScript>();
            soundScript.SetDirty();
        }


    }

    private void Deactivate()
    {
        defaultMenue.SetActive(false);
        optionMenue.SetActive(false);
        credits.SetActive(false);
    }
}
