/*
 * Reads the player's cash and diamonds from PlayerPrefs on every call, giving 0 when never saved;
 * Awake makes the latest woken component the static instance.
 */
using UnityEngine;

namespace Assets.Source.DataControl.Profile
{
    /// <summary>
    /// The player's saved cash and diamonds.
    /// </summary>
    public class ProfileDataContainer : MonoBehaviour
    {
        public static ProfileDataContainer instance;

        public void Awake()
        {
            instance = this;
        }

        public int getUserCash()
        {
            return PlayerPrefs.GetInt("userCash", 0);
        }

        public int getUserDiamonds()
        {
            return PlayerPrefs.GetInt("userDiamonds", 0);
        }
    }
}
