/*
 * Starts a looping background clip chosen by tournament cup when the scene begins. ToggleGameSound
 * restarts or silences it according to the pause and sound settings.
 */
using UnityEngine;

public class GameSoundManager : MonoBehaviour
{
    public AudioSource gameAudio;

    public AudioClip navratriAudio;
    public AudioClip ganpatiAudio;

    // Use this for initialization
    void Start()
    {
        PlaySound();
    }

    void PlaySound()
    {
        if (GameConstants.soundsEnabled)
        {
            if (GameConstants.currentMode == ModesEnum.TournamentCup5)
            {
                gameAudio.clip = navratriAudio;
                gameAudio.Play();
                gameAudio.volume = 0.3f;
            }
            else if (GameConstants.currentMode == ModesEnum.TournamentCup6)
            {
                gameAudio.clip = ganpatiAudio;
                gameAudio.Play();
                gameAudio.volume = 0.45f;
            }
            // Other modes keep whatever clip is already assigned and are not started here; only
            // looping is set.
            gameAudio.loop = true;
        }
    }

    public void ToggleGameSound()
    {
        if (!GameConstants.isPaused && GameConstants.soundsEnabled)
        {
            PlaySound();
        }
        else
        {
            // Mutes by volume only, without stopping the source.
            gameAudio.volume = 0;
        }
    }
}
