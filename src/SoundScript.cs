using UnityEngine;

/// <summary>
/// Kept across scenes; its flag decides whether the main camera's listener is enabled.
/// </summary>
public class SoundScript : MonoBehaviour {

    public bool sound;
    public bool update;

	// Use this for initialization
	void Start () {
        sound = true;
        update = false;
	   
	}
	
	// Update is called once per frame
	void Update () {
        // The toggle is applied on the next frame, using whichever camera is main then.
        if (update)
        {
            sound = !sound;
            update = false;
            AudioListener listener = Camera.main.GetComponent<AudioListener>();
            listener.enabled = sound;
        }
	}

    public void SetDirty()
    {
        update = true;
    }

    public void Init()
    {
        AudioListener listener = Camera.main.GetComponent<AudioListener>();
        listener.enabled = sound;
    }

    /// <summary>
    /// Keeps the whole object alive when scenes change, so the setting persists; a new menu's
    /// sound object replaces the kept one, as the menu's label starts on again.
    /// </summary>
    void Awake()
    {
        foreach (SoundScript kept in FindObjectsOfType<SoundScript>())
        {
            if (kept != this)
            {
                Destroy(kept.gameObject);
            }
        }
        DontDestroyOnLoad(this);
    }
}
