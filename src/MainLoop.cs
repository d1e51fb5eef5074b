using UnityEngine;

/// <summary>
/// The game: here, its answers to the die video.
/// </summary>
public class MainLoop : MonoBehaviour {
	[Header("Game Over")]
	public GameObject GameOverPanel;

	// The game's sound pauses while the video plays.
	public void PauseVideoListener() {
		AudioListener.pause = true;
	}

	// The player goes on after dying.
	public void DieVideoSuccuess() {
		GameOverPanel.SetActive(false);
		AudioListener.pause = false;
	}

	public void DieVideoFailed() {
		AudioListener.pause = false;
	}
}
