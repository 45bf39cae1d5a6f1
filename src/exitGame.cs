using UnityEngine;

/// <summary>
/// Holds a quit action for a UI button to call.
/// </summary>
public class exitGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void doExitGame()
    {
        // Has no effect in the editor, only in a built player.
        Application.Quit();
    }
}
