-- MSM3.db：MSM3Form 的参数表(构建时由 sqlite3 生成)，DriverParamTable 中 MSM3 一行的 ParamPath 指向此文件
-- 参数表：按 ParamType 分页(基础参数/整定参数)、按 GroupName 分组；同一地址的多行为同一寄存器的位段(StartBit/BitLength)；
-- Option 为 "值-名称|..."，Range 为 "最小-最大"，TypeRW 为 PermitType 名称。每个驱动器的参数表在各自的数据库文件中
CREATE TABLE RegisterParamTable(ParamName TEXT, ParamType TEXT, GroupName TEXT, Visible TEXT, CurValue TEXT, SetValue TEXT, Defaults TEXT, Range TEXT, FormName TEXT, Description TEXT, uniqueId INTEGER, SerialNo INTEGER, Address TEXT, RegName TEXT, PA_XX TEXT, Option TEXT, StartBit INTEGER, BitLength INTEGER, TypeRW TEXT, Rate TEXT, Unit TEXT);
INSERT INTO RegisterParamTable VALUES('电机极对数', '基础参数', '电机参数', 'True', '0', '4', '4', '1-50', 'MSM3Form', '', 26, 1, '0x1100', 'PolePairs', 'PA_00', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('编码器类型', '基础参数', '电机参数', 'True', '0', '0', '0', '0-2', 'MSM3Form', '', 27, 2, '0x1101', 'EncType', 'PA_01', '0-增量式2500线|1-17位绝对值|2-23位绝对值', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('额定转速', '基础参数', '电机参数', 'True', '0', '3000', '3000', '0-6000', 'MSM3Form', '', 28, 3, '0x1102', 'RatedSpeed', 'PA_02', '', 0, 16, 'ReadWrite', '1', 'rpm');
INSERT INTO RegisterParamTable VALUES('额定电流', '基础参数', '电机参数', 'True', '0', '2800', '2800', '0-10000', 'MSM3Form', '', 29, 4, '0x1103', 'RatedCurrent', 'PA_03', '', 0, 16, 'ReadWrite', '1', 'mA');
INSERT INTO RegisterParamTable VALUES('运行模式', '基础参数', '运行控制', 'True', '0', '0', '0', '0-2', 'MSM3Form', '', 30, 5, '0x1104', 'RunMode', 'PA_04', '0-位置模式|1-速度模式|2-转矩模式', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('电子齿轮分子', '基础参数', '运行控制', 'True', '0', '1', '1', '1-32767', 'MSM3Form', '', 31, 6, '0x1105', 'GearNum', 'PA_05', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('电子齿轮分母', '基础参数', '运行控制', 'True', '0', '1', '1', '1-32767', 'MSM3Form', '', 32, 7, '0x1106', 'GearDen', 'PA_06', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('旋转方向', '基础参数', '运行控制', 'True', '0', '0', '0', '0-1', 'MSM3Form', '', 33, 8, '0x1107', 'RotDir', 'PA_07', '0-正转|1-反转', 0, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('使能方式', '基础参数', '运行控制', 'True', '0', '0', '0', '0-1', 'MSM3Form', '', 34, 9, '0x1107', 'EnableMode', 'PA_08', '0-外部使能|1-上电使能', 1, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('最高转速限制', '基础参数', '运行控制', 'True', '0', '3000', '3000', '0-6000', 'MSM3Form', '', 35, 10, '0x1108', 'SpeedLimit', 'PA_09', '', 0, 16, 'ReadWrite', '1', 'rpm');
INSERT INTO RegisterParamTable VALUES('过载报警阈值', '基础参数', '保护', 'True', '0', '200', '200', '100-300', 'MSM3Form', '', 36, 11, '0x1109', 'OverloadLevel', 'PA_10', '', 0, 16, 'ReadWrite', '1', '%');
INSERT INTO RegisterParamTable VALUES('欠压报警', '基础参数', '保护', 'True', '0', '1', '1', '0-1', 'MSM3Form', '', 37, 12, '0x110A', 'UvAlarm', 'PA_11', '0-禁止|1-使能', 0, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('编码器断线报警', '基础参数', '保护', 'True', '0', '1', '1', '0-1', 'MSM3Form', '', 38, 13, '0x110A', 'EncAlarm', 'PA_12', '0-禁止|1-使能', 1, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('保护保留位', '基础参数', '保护', 'False', '0', '0', '0', '0-16383', 'MSM3Form', '保留', 39, 14, '0x110A', 'ProtReserved', 'PA_13', '', 2, 14, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('刚性等级', '整定参数', '增益', 'True', '0', '12', '12', '0-31', 'MSM3Form', '', 40, 15, '0x1110', 'Rigidity', 'PA_14', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('负载惯量比', '整定参数', '增益', 'True', '0', '100', '100', '0-10000', 'MSM3Form', '', 41, 16, '0x1111', 'InertiaRatio', 'PA_15', '', 0, 16, 'ReadWrite', '1', '%');
INSERT INTO RegisterParamTable VALUES('速度环增益', '整定参数', '增益', 'True', '0', '270', '270', '1-20000', 'MSM3Form', '', 42, 17, '0x1112', 'SpdGain', 'PA_16', '', 0, 16, 'ReadWrite', '1', 'Hz');
INSERT INTO RegisterParamTable VALUES('速度环积分时间', '整定参数', '增益', 'True', '0', '210', '210', '1-10000', 'MSM3Form', '', 43, 18, '0x1113', 'SpdTi', 'PA_17', '', 0, 16, 'ReadWrite', '1', '0.1ms');
INSERT INTO RegisterParamTable VALUES('位置环增益', '整定参数', '增益', 'True', '0', '480', '480', '0-30000', 'MSM3Form', '', 44, 19, '0x1114', 'PosGain', 'PA_18', '', 0, 16, 'ReadWrite', '1', '0.1/s');
INSERT INTO RegisterParamTable VALUES('转矩指令滤波', '整定参数', '滤波器', 'True', '0', '84', '84', '0-2500', 'MSM3Form', '', 45, 20, '0x1115', 'TrqFilter', 'PA_19', '', 0, 16, 'ReadWrite', '1', '0.01ms');
INSERT INTO RegisterParamTable VALUES('陷波器频率', '整定参数', '滤波器', 'True', '0', '5000', '5000', '50-5000', 'MSM3Form', '', 46, 21, '0x1116', 'NotchFreq', 'PA_20', '', 0, 16, 'ReadWrite', '1', 'Hz');
INSERT INTO RegisterParamTable VALUES('陷波器深度', '整定参数', '滤波器', 'True', '0', '0', '0', '0-100', 'MSM3Form', '', 47, 22, '0x1117', 'NotchDepth', 'PA_21', '', 0, 8, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('陷波器使能', '整定参数', '滤波器', 'True', '0', '0', '0', '0-1', 'MSM3Form', '', 48, 23, '0x1117', 'NotchEn', 'PA_22', '0-禁止|1-使能', 8, 1, 'ReadWrite', '1', '');
