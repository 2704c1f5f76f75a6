using System;
using System.Data;
using System.IO;
using System.Linq;
using WELNORA.Common;
using WELNORA.Models;
using Xunit;

namespace WELNORA.Tests
{
    // 配置文件与数据库由各窗口的测试共用，故与它们依次运行
    [Collection("drive")]
    public class CommonTests
    {
        [Fact]
        public void CrcIsModbusLowByteFirst()
        {
            Assert.Equal(new byte[] { 0x84, 0x0A }, CRCHelper.CalculateCrc(new byte[] { 1, 3, 0, 0, 0, 1 }));
        }

        [Fact]
        public void DriverInfosComeFromShippedTableWithoutHiddenRows()
        {
            var infos = DriverManage.Driver.Infos;
            Assert.Equal(new[] { "WELNORA.Forms.ESS42Form", "WELNORA.Forms.MSM3Form", "WELNORA.Forms.BUS1Form" }, infos.Keys.ToArray());
            Assert.Equal(0x2000, infos["WELNORA.Forms.ESS42Form"].DriverNo);
            Assert.Equal(0x200A, infos["WELNORA.Forms.ESS42Form"].MotorStatus);
        }

        [Fact]
        public void UpdateTableDataWritesEditedRowBack()
        {
            DataTable dt = SqliteHelper1.GetTableData("BaseParamTable");
            DataRow row = dt.Select("name='ResponseTime'").First();
            string old = row["value"].ToString();
            row["value"] = "17";
            SqliteHelper1.UpdateTableData("BaseParamTable", dt);
            Assert.Equal("17", SqliteHelper1.GetTableData("BaseParamTable").Select("name='ResponseTime'").First()["value"].ToString());
            row["value"] = old;
            SqliteHelper1.UpdateTableData("BaseParamTable", dt);
        }

        [Fact]
        public void CsvRoundTripKeepsCommaInField()
        {
            var dt = new DataTable();
            dt.Columns.Add("上位机参数");
            dt.Columns.Add("设置值");
            dt.Rows.Add("增益,比例", "12");
            string file = Path.GetTempFileName();
            FileHelper.WriteCSV(file, dt);
            DataTable back = FileHelper.ReadCSV(file);
            File.Delete(file);
            Assert.Equal(new[] { "上位机参数", "设置值" }, back.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(new object[] { "增益,比例", "12" }, back.Rows[0].ItemArray);
        }

        [Fact]
        public void WrittenSettingIsReadBack()
        {
            string old = GlobalHelper.ReadSettings("RequestNumber");
            GlobalHelper.WriteSettings("RequestNumber", "25");
            Assert.Equal("25", GlobalHelper.ReadSettings("RequestNumber"));
            GlobalHelper.WriteSettings("RequestNumber", old);
        }
    }
}
