namespace T.Maths
{
    /// <summary>
    /// Two-component value; ValidChecker checks it with the float rules.
    /// </summary>
    public struct Vec2
    {
    }
}
