namespace WELNORA.BLL
{
    /// <summary>
    /// 模块访问驱动器的中介。返回 0 成功，-1 失败
    /// </summary>
    public abstract class AbstractMediator
    {
        public abstract int Read(ushort address, ref ushort value);

        public abstract int Read(ushort address, ref ushort[] value, ushort length);

        public abstract int Write(ushort address, ushort value);

        /// <summary>
        /// 忙时也写入(示波器在忙时占用串口)
        /// </summary>
        public abstract int WriteInBusy(ushort address, ushort value);

        public abstract void SetWorkType(WorkType workType);
    }
}
