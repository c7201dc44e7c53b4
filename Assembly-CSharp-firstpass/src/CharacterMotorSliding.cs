using UnityEngine;

[System.Serializable]
public class CharacterMotorSliding
{
    public bool enabled;
    // How fast does the character slide on the ground specifics?
    public float slidingSpeed;
    // How much can the player control the sliding direction?
    // If the value is 0.5 the player can slide sideways with half the speed of the downwards sliding speed.
    public float sidewaysControl;
    // How much can the player influence the sliding speed?
    // If the value is 0.5 the player can speed up and slow down the slide by up to half the sliding speed.
    public float speedControl;
    
    /// <summary>
    /// Defaults: slide at 15, sideways at the full slide speed, and speed adjustable by up to 0.4 *
    /// 15 = 6, so 9 to 21.
    /// </summary>
    public CharacterMotorSliding()
    {
        enabled = true;
        slidingSpeed = 15.0f;
        sidewaysControl = 1.0f;
        speedControl = 0.4f;
    }
}
