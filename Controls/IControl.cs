namespace WELNORA.Controls
{
    /// <summary>
    /// 控件启动与关闭
    /// </summary>
    public interface IControl
    {
        void StartControl();

        void CloseControl();
    }
}
