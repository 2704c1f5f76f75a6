namespace WELNORA.BLL
{
    /// <summary>
    /// 工作状态：None、Default、Normal、Idle 为空闲(界面可用)，其余为忙(界面禁用)
    /// </summary>
    public enum WorkType
    {
        None,
        Default,
        Normal,
        Idle,
        Busy,
        Update,
        Dialog,
        CustomLongTime
    }
}
