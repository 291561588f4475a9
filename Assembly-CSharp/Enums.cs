/// <summary>
/// Serializable enums that name options for anti-aliasing, bloom, depth of field, lens flare, sun
/// shafts, fog, touch control states, times of day and seasons. A member without an explicit value
/// takes the previous value plus one, and the first member is 0 unless it is set.
/// </summary>
[System.Serializable]
public enum AAMode
{
    FXAA2,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    NFAA,
    SSAA,
    DLAA,
}
[System.Serializable]
public enum BloomScreenBlendMode
{
    Screen,
    Add,
}
[System.Serializable]
public enum BokehDestination
{
    /// <summary>
    /// Numbering starts at 1, so Foreground is 2 and BackgroundAndForeground is 3, and a zero
    /// default matches no member.
    /// </summary>
    Background = 1,
    Foreground,
    BackgroundAndForeground,
}
[System.Serializable]
public enum ColorCorrectionMode
{
    Simple,
    Advanced,
}
[System.Serializable]
public enum ConstraintAxis
{
    X,
    Y,
    Z,
}
[System.Serializable]
public enum ControlState
{
    WaitingForFirstTouch,
    WaitingForSecondTouch,
    MovingCharacter,
    WaitingForMovement,
    ZoomingCamera,
    RotatingCamera,
    WaitingForNoFingers,
}
[System.Serializable]
public enum Dof34QualitySetting
{
    /// <summary>
    /// Starting at 1 gives BackgroundAndForeground the value 2.
    /// </summary>
    OnlyBackground = 1,
    BackgroundAndForeground,
}
[System.Serializable]
public enum DofBlurriness
{
    Low = 1,
    High,
    /// <summary>
    /// VeryHigh is set to 4 and skips 3, so casting 3 gives an unnamed value.
    /// </summary>
    VeryHigh = 4,
}
[System.Serializable]
public enum DofResolution
{
    /// <summary>
    /// Starting at 2 makes Medium 3 and Low 4.
    /// </summary>
    High = 2,
    Medium,
    Low,
}
[System.Serializable]
public enum EdgeDetectMode
{
    Thin,
    Thick,
}
[System.Serializable]
public enum HDRBloomMode
{
    Auto,
    On,
    Off,
}
[System.Serializable]
public enum LensflareStyle34
{
    Ghosting,
    Anamorphic,
    Combined,
}
[System.Serializable]
public enum ShaftsScreenBlendMode
{
    Screen,
    Add,
}
[System.Serializable]
public enum SunShaftsResolution
{
    Low,
    Normal,
    High,
}
[System.Serializable]
public enum TweakMode34
{
    Basic,
    Complex,
}
[System.Serializable]
public enum modeOfTheFog
{
    Linear,
    Exponential,
    Exp2,
}
[System.Serializable]
public enum phaseOfTheDay
{
    Sunrise,
    Day,
    Sunset,
    Night,
}
[System.Serializable]
public enum seasonsTime
{
    Spring,
    Summer,
    Auttumn,
    Winter,
}
