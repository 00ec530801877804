using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class Buttons : MonoBehaviour
{
    // Play the game to start the game
    public void PlayGame()
    {
        // Build index 1 is loaded, so the play scene must stay second in the build settings list.
        SceneManager.LoadScene(1);
    }

    // Restart the game if the player chooses to
    public void RestartGame()
    {
        SceneManager.LoadScene(1);
    }

    // Quit the game
    public void QuitGame()
    {
        Application.Quit();
    }

}
