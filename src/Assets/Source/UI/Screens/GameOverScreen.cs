/*
 * Holds the game-over panel, the run's score, close overtakes, opposite-direction distance and
 * earned cash, plus the buttons offered after a run; Awake only logs an error when no panel is
 * assigned.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Source.UI.Screens
{
    public class GameOverScreen : MonoBehaviour
    {
        public GameObject gameOverPanel;
        public int score                        = 0;                // Total score till now
        public int closeOvertakes               = 0;                // No of close overtakes
        public int oppositeDirection            = 0;                // Distance covered in opposite direction

        public int cashAmountEarned            = 0;                 // cash amount

        public Button mainMenuButton;
        public Button garageButton;
        public Button restartButton;
        public Button doubleCashButton;

        public void Awake()
        {
            // Checked in Awake, which Unity runs before any Start, so a missing Inspector
            // assignment is reported early.
            if (gameOverPanel == null)
            {
                Debug.LogError("Game over panel is null");
            }
        }
    }
}
