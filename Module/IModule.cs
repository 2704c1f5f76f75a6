/*
 * Contract: StartModule begins a module's work and CloseModule ends it.
 */
namespace WELNORA.Module
{
    /// <summary>
    /// 模块接口
    /// </summary>
    public interface IModule
    {
        void StartModule();
        void CloseModule();
    }
}
