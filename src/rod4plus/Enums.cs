namespace rod4plus
{
    /// <summary>
    /// Where a laser scanner is mounted.
    /// </summary>
    public enum LaserPosition
    {
        Left,
        Right,
        Front
    }

    /// <summary>
    /// Laser scanner model, in the order of the model combos. SKM36A is wired to a serial port,
    /// the others to an IP address and port.
    /// </summary>
    public enum LASERXH
    {
        LMS511,
        LMS111,
        SKM36A
    }

    /// <summary>
    /// Scanning direction, in the order of the direction combos.
    /// </summary>
    public enum Direction
    {
        Clockwise,
        Anticlockwise
    }

    /// <summary>
    /// Angular resolution of a scanner, in the order of the resolution combos.
    /// </summary>
    public enum SICKREVOLUTION
    {
        Angle0_25,
        Angle0_5,
        Angle1
    }
}
