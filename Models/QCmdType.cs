namespace WELNORA.Models
{
    /// <summary>
    /// Values are fixed command group codes; reordering would change the group stored for existing
    /// commands.
    /// </summary>
    public enum QCmdType
    {
        COMMANDNULL = 0,            //无操作
        MOTORCONTROL = 1,           //电机控制
        SYSTEMCONFIG = 2,           //系统配置
        INPUTOUTPUT = 3,            //输入输出
        COMMUNICATION = 4,          //通讯命令
        POINTMOVEMENT = 5,          //定点运动
        BACKTOORIGINAL = 6,         //回原点
        COEFFICIENT = 7,            //系数校正
        MALFUNCTION = 8,            //错误检测
        REGISTER = 9,               //寄存器
        QUEUECONTROL = 10,          //队列控制
        WAITORDELAY = 11,           //等待延时
        QPROGRAM = 12,              //Ｑ程序
        IMMEDIATE = 13,             //立即执行
    }
}
