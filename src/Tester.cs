/*
 * Starts the ad banner observer when this component starts; MainMenu enables it only for
 * non-premium players.
 */
using UnityEngine;

public class Tester : MonoBehaviour
{
    public virtual void Start()
    {
        AdBannerObserver.Initialize("YOUR_PUBLISHER_ID", "YOUR_TEST_DEVICE_ID", 30f);
    }
}
