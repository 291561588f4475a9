using UnityEngine;

public class RewardwedPanelEnable : MonoBehaviour
{
    public GameObject RewardedPanel;
    /// <summary>
    /// This class never assigns this shared slot, so it starts null.
    /// </summary>
    public static RewardwedPanelEnable instance;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
