-- ESS42.db：ESS42Form 的参数表(构建时由 sqlite3 生成)，DriverParamTable 中 ESS42 一行的 ParamPath 指向此文件
-- 参数表：按 ParamType 分页(基础参数/整定参数)、按 GroupName 分组；同一地址的多行为同一寄存器的位段(StartBit/BitLength)；
-- Option 为 "值-名称|..."，Range 为 "最小-最大"，TypeRW 为 PermitType 名称。每个驱动器的参数表在各自的数据库文件中
CREATE TABLE RegisterParamTable(ParamName TEXT, ParamType TEXT, GroupName TEXT, Visible TEXT, CurValue TEXT, SetValue TEXT, Defaults TEXT, Range TEXT, FormName TEXT, Description TEXT, uniqueId INTEGER, SerialNo INTEGER, Address TEXT, RegName TEXT, PA_XX TEXT, Option TEXT, StartBit INTEGER, BitLength INTEGER, TypeRW TEXT, Rate TEXT, Unit TEXT);
INSERT INTO RegisterParamTable VALUES('控制模式', '基础参数', '控制与脉冲', 'True', '0', '0', '0', '0-3', 'ESS42Form', '驱动器控制方式', 1, 1, '0x0010', 'CtrlMode', 'PA_00', '0-位置模式|1-速度模式|2-内部多段|3-总线控制', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('脉冲输入方式', '基础参数', '控制与脉冲', 'True', '0', '0', '0', '0-1', 'ESS42Form', '脉冲指令形式', 2, 2, '0x0011', 'PulseMode', 'PA_01', '0-脉冲+方向|1-双脉冲', 0, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('脉冲有效沿', '基础参数', '控制与脉冲', 'True', '0', '0', '0', '0-1', 'ESS42Form', '脉冲计数沿', 3, 3, '0x0011', 'PulseEdge', 'PA_02', '0-上升沿|1-下降沿', 1, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('方向取反', '基础参数', '控制与脉冲', 'True', '0', '0', '0', '0-1', 'ESS42Form', '电机旋转方向', 4, 4, '0x0011', 'DirInvert', 'PA_03', '0-正常|1-取反', 2, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('脉冲滤波时间', '基础参数', '控制与脉冲', 'True', '0', '2', '2', '0-15', 'ESS42Form', '脉冲输入数字滤波', 5, 5, '0x0011', 'PulseFilter', 'PA_04', '', 4, 4, 'ReadWrite', '1', 'us');
INSERT INTO RegisterParamTable VALUES('每转脉冲数', '基础参数', '细分与电流', 'True', '0', '4000', '4000', '200-51200', 'ESS42Form', '电机每转一圈所需脉冲数', 6, 6, '0x0012', 'PulsePerRev', 'PA_05', '', 0, 16, 'ReadWrite', '1', '脉冲/转');
INSERT INTO RegisterParamTable VALUES('运行电流', '基础参数', '细分与电流', 'True', '0', '2000', '2000', '100-4200', 'ESS42Form', '电机相电流峰值', 7, 7, '0x0014', 'RunCurrent', 'PA_06', '', 0, 16, 'ReadWrite', '1', 'mA');
INSERT INTO RegisterParamTable VALUES('锁机电流比例', '基础参数', '细分与电流', 'True', '0', '50', '50', '0-100', 'ESS42Form', '静止时电流与运行电流之比', 8, 8, '0x0015', 'HoldCurrent', 'PA_07', '', 0, 16, 'ReadWrite', '1', '%');
INSERT INTO RegisterParamTable VALUES('锁机延时', '基础参数', '细分与电流', 'True', '0', '500', '500', '0-2000', 'ESS42Form', '停止后进入锁机电流的延时', 9, 9, '0x0016', 'HoldDelay', 'PA_08', '', 0, 16, 'ReadWrite', '1', 'ms');
INSERT INTO RegisterParamTable VALUES('位置超差阈值', '基础参数', '报警与输出', 'True', '0', '4000', '4000', '0-30000', 'ESS42Form', '位置误差超过此值时报警', 10, 10, '0x0017', 'PosErrLimit', 'PA_09', '', 0, 16, 'ReadWrite', '1', '脉冲');
INSERT INTO RegisterParamTable VALUES('报警输出极性', '基础参数', '报警与输出', 'True', '0', '0', '0', '0-1', 'ESS42Form', 'ALM输出光耦状态', 11, 11, '0x0018', 'AlmPolarity', 'PA_10', '0-常开|1-常闭', 0, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('到位输出极性', '基础参数', '报警与输出', 'True', '0', '0', '0', '0-1', 'ESS42Form', 'PEND输出光耦状态', 12, 12, '0x0018', 'PendPolarity', 'PA_11', '0-常开|1-常闭', 1, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('输出口功能', '基础参数', '报警与输出', 'True', '0', '1', '1', '0-2', 'ESS42Form', 'PEND端子功能', 13, 13, '0x0018', 'OutFunc', 'PA_12', '0-关闭|1-刹车控制|2-到位输出', 2, 2, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('输出保留位', '基础参数', '报警与输出', 'False', '0', '0', '0', '0-4095', 'ESS42Form', '保留', 14, 14, '0x0018', 'OutReserved', 'PA_13', '', 4, 12, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('电机型号代码', '基础参数', '报警与输出', 'True', '0', '0', '0', '0-255', 'ESS42Form', '驱动器识别的电机型号', 15, 15, '0x0019', 'MotorCode', 'PA_14', '', 0, 16, 'ReadOnly', '1', '');
INSERT INTO RegisterParamTable VALUES('电流环比例增益', '整定参数', '电流环', 'True', '0', '1000', '1000', '0-4000', 'ESS42Form', '', 16, 16, '0x0020', 'CurKp', 'PA_15', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('电流环积分增益', '整定参数', '电流环', 'True', '0', '200', '200', '0-4000', 'ESS42Form', '', 17, 17, '0x0021', 'CurKi', 'PA_16', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('位置环比例增益', '整定参数', '位置环', 'True', '0', '800', '800', '0-3000', 'ESS42Form', '', 18, 18, '0x0022', 'PosKp', 'PA_17', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('位置环积分增益', '整定参数', '位置环', 'True', '0', '100', '100', '0-3000', 'ESS42Form', '', 19, 19, '0x0023', 'PosKi', 'PA_18', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('位置环微分增益', '整定参数', '位置环', 'True', '0', '0', '0', '0-3000', 'ESS42Form', '', 20, 20, '0x0024', 'PosKd', 'PA_19', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('速度环比例增益', '整定参数', '速度环', 'True', '0', '600', '600', '0-3000', 'ESS42Form', '', 21, 21, '0x0025', 'SpdKp', 'PA_20', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('速度环积分增益', '整定参数', '速度环', 'True', '0', '50', '50', '0-3000', 'ESS42Form', '', 22, 22, '0x0026', 'SpdKi', 'PA_21', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('速度前馈', '整定参数', '速度环', 'True', '0', '0', '0', '0-100', 'ESS42Form', '', 23, 23, '0x0027', 'SpdFf', 'PA_22', '', 0, 16, 'ReadWrite', '1', '%');
INSERT INTO RegisterParamTable VALUES('速度滤波系数', '整定参数', '速度环', 'True', '0', '16', '16', '0-255', 'ESS42Form', '速度反馈低通滤波', 24, 24, '0x0028', 'SpdFilter', 'PA_23', '', 0, 8, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('速度滤波使能', '整定参数', '速度环', 'True', '0', '1', '1', '0-1', 'ESS42Form', '', 25, 25, '0x0028', 'SpdFilterEn', 'PA_24', '0-禁止|1-使能', 8, 1, 'ReadWrite', '1', '');
