namespace WELNORA.Controls
{
    /// <summary>
    /// 排列方向
    /// </summary>
    public enum Orientation
    {
        Horizontal,
        Vertical,
    }
}
