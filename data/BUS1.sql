-- BUS1.db：BUS1Form 的参数表(构建时由 sqlite3 生成)，DriverParamTable 中 BUS1 一行的 ParamPath 指向此文件
-- 参数表：按 ParamType 分页(基础参数/整定参数)、按 GroupName 分组；同一地址的多行为同一寄存器的位段(StartBit/BitLength)；
-- Option 为 "值-名称|..."，Range 为 "最小-最大"，TypeRW 为 PermitType 名称。每个驱动器的参数表在各自的数据库文件中
CREATE TABLE RegisterParamTable(ParamName TEXT, ParamType TEXT, GroupName TEXT, Visible TEXT, CurValue TEXT, SetValue TEXT, Defaults TEXT, Range TEXT, FormName TEXT, Description TEXT, uniqueId INTEGER, SerialNo INTEGER, Address TEXT, RegName TEXT, PA_XX TEXT, Option TEXT, StartBit INTEGER, BitLength INTEGER, TypeRW TEXT, Rate TEXT, Unit TEXT);
INSERT INTO RegisterParamTable VALUES('从站地址', '基础参数', '通讯设置', 'True', '0', '1', '1', '1-247', 'BUS1Form', '', 49, 1, '0x1180', 'SlaveAddr', 'PA_00', '', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('通讯波特率', '基础参数', '通讯设置', 'True', '0', '4', '4', '0-4', 'BUS1Form', '', 50, 2, '0x1181', 'BaudSel', 'PA_01', '0-9600|1-19200|2-38400|3-57600|4-115200', 0, 16, 'ReadWrite', '1', 'bps');
INSERT INTO RegisterParamTable VALUES('校验方式', '基础参数', '通讯设置', 'True', '0', '0', '0', '0-2', 'BUS1Form', '', 51, 3, '0x1182', 'Parity', 'PA_02', '0-无校验|1-奇校验|2-偶校验', 0, 2, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('停止位', '基础参数', '通讯设置', 'True', '0', '0', '0', '0-1', 'BUS1Form', '', 52, 4, '0x1182', 'StopBits', 'PA_03', '0-1位|1-2位', 2, 1, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('最大速度', '基础参数', '运动参数', 'True', '0', '600', '600', '1-3000', 'BUS1Form', '', 53, 5, '0x1183', 'MaxSpeed', 'PA_04', '', 0, 16, 'ReadWrite', '1', 'rpm');
INSERT INTO RegisterParamTable VALUES('加速时间', '基础参数', '运动参数', 'True', '0', '100', '100', '1-2000', 'BUS1Form', '', 54, 6, '0x1184', 'AccTime', 'PA_05', '', 0, 16, 'ReadWrite', '1', 'ms');
INSERT INTO RegisterParamTable VALUES('减速时间', '基础参数', '运动参数', 'True', '0', '100', '100', '1-2000', 'BUS1Form', '', 55, 7, '0x1185', 'DecTime', 'PA_06', '', 0, 16, 'ReadWrite', '1', 'ms');
INSERT INTO RegisterParamTable VALUES('电机每转脉冲数', '基础参数', '运动参数', 'True', '0', '4000', '4000', '200-51200', 'BUS1Form', '', 56, 8, '0x1186', 'BusPulsePerRev', 'PA_07', '', 0, 16, 'ReadWrite', '1', '脉冲/转');
INSERT INTO RegisterParamTable VALUES('回零方式', '基础参数', '回零参数', 'True', '0', '0', '0', '0-2', 'BUS1Form', '', 57, 9, '0x1187', 'HomeMode', 'PA_08', '0-原点开关|1-限位开关|2-Z信号', 0, 16, 'ReadWrite', '1', '');
INSERT INTO RegisterParamTable VALUES('回零高速', '基础参数', '回零参数', 'True', '0', '300', '300', '1-1500', 'BUS1Form', '', 58, 10, '0x1188', 'HomeHigh', 'PA_09', '', 0, 16, 'ReadWrite', '1', 'rpm');
INSERT INTO RegisterParamTable VALUES('回零低速', '基础参数', '回零参数', 'True', '0', '30', '30', '1-300', 'BUS1Form', '', 59, 11, '0x1189', 'HomeLow', 'PA_10', '', 0, 16, 'ReadWrite', '1', 'rpm');
INSERT INTO RegisterParamTable VALUES('原点偏移', '基础参数', '回零参数', 'True', '0', '0', '0', '0-10000', 'BUS1Form', '', 60, 12, '0x118A', 'HomeOffset', 'PA_11', '', 0, 16, 'ReadWrite', '1', '脉冲');
INSERT INTO RegisterParamTable VALUES('相电流', '基础参数', '电流设置', 'True', '0', '3000', '3000', '100-6000', 'BUS1Form', '', 61, 13, '0x118B', 'PhaseCurrent', 'PA_12', '', 0, 16, 'ReadWrite', '1', 'mA');
INSERT INTO RegisterParamTable VALUES('半流比例', '基础参数', '电流设置', 'True', '0', '50', '50', '0-100', 'BUS1Form', '', 62, 14, '0x118C', 'IdleRatio', 'PA_13', '', 0, 8, 'ReadWrite', '1', '%');
INSERT INTO RegisterParamTable VALUES('自动半流', '基础参数', '电流设置', 'True', '0', '1', '1', '0-1', 'BUS1Form', '', 63, 15, '0x118C', 'AutoIdle', 'PA_14', '0-禁止|1-使能', 8, 1, 'ReadWrite', '1', '');
