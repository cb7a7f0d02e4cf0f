namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// Rotation of a page image, in degrees clockwise.
    /// </summary>
    public enum Angle
    {
        Angle0 = 0,
        Angle90 = 90,
        Angle180 = 180,
        Angle270 = 270
    }
}
