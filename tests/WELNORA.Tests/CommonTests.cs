/*
 * Checks that DriverManage.Driver.Infos is keyed by window class name in a fixed order and carries
 * the ESS42 driver number and motor-status address.
 */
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
        public void DriverInfosComeFromShippedTableWithoutHiddenRows()
        {
            var infos = DriverManage.Driver.Infos;
            // Comparing the exact key sequence also fails if any extra entry is listed.
            Assert.Equal(new[] { "WELNORA.Forms.ESS42Form", "WELNORA.Forms.MSM3Form", "WELNORA.Forms.BUS1Form" }, infos.Keys.ToArray());
            Assert.Equal(0x2000, infos["WELNORA.Forms.ESS42Form"].DriverNo);
            Assert.Equal(0x200A, infos["WELNORA.Forms.ESS42Form"].MotorStatus);
        }
    }
}
