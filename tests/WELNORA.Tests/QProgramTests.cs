/*
 * Checks that QProgram reads text of semicolon-ended commands into fixed-length blocks of lines
 * and prints them back. Empty lines print as bare semicolons, and a block tag ends the text.
 * NewProgram registers the only codes Interpreter can resolve, with none, one and two operands.
 */
using System.Collections.Generic;
using System.Data;
using WELNORA.Models;
using Xunit;

namespace WELNORA.Tests
{
    public class QProgramTests
    {
        private static QProgram NewProgram()
        {
            // Blocks 0 and 1 are used below, and each holds 6 lines.
            QProgram program = new QProgram(2, 6);
            program.Commands["VE"] = new QCommand { Name = "VE", Code = "VE", OperType = QOperType.ONE_PARAM };
            program.Commands["DI"] = new QCommand { Name = "DI", Code = "DI", OperType = QOperType.TWO_PARAM };
            program.Commands["ST"] = new QCommand { Name = "ST", Code = "ST", OperType = QOperType.NULL_OPER };
            return program;
        }

        [Fact]
        public void PrintedProgramInterpretsBackToTheSameLines()
        {
            QProgram program = NewProgram();
            program.Interpreter("VE100; DI125;ST;", 1);
            string text = program.PrintCmdStr(1);
            // Three commands, three empty lines as bare semicolons, then "s1;" for block 1. The
            // space before DI is not kept.
            Assert.Equal("VE100;DI125;ST;;;;s1;", text);

            QProgram copy = NewProgram();
            copy.Interpreter(text, 1);
            List<QTabLine> lines = copy.GetTabBlock(1).Lines;
            Assert.Equal(6, lines.Count);
            Assert.Equal(new[] { "VE", "DI", "ST", null }, new[] { lines[0].CmdText, lines[1].CmdText, lines[2].CmdText, lines[3].CmdText });
            Assert.Equal("1", lines[1].Param1);
            // DI125 is split into operands "1" and "25", and printing joins them back into DI125.
            Assert.Equal("25", lines[1].Param2);
            Assert.Equal(text, copy.PrintCmdStr(1));
        }

        [Fact]
        public void LinesWithOneCodeKeepTheirOwnOperands()
        {
            QProgram program = NewProgram();
            program.Interpreter("VE100;VE200;", 0);
            Assert.Equal("100", program.GetTabBlock(0).Lines[0].Param1);
            Assert.Equal("200", program.GetTabBlock(0).Lines[1].Param1);
            Assert.StartsWith("VE100;VE200;", program.PrintCmdStr(0));
        }

        [Fact]
        public void TwoOperandCodeWithoutDigitsAndFractionalRateAreTaken()
        {
            QProgram program = NewProgram();
            program.Interpreter("DI;VE1;", 0);
            Assert.StartsWith("DI;VE1;", program.PrintCmdStr(0));

            DataTable table = new DataTable();
            foreach (string column in new[] { "地址", "指令符", "说明", "隐藏", "指令类型", "指令类别", "操作类型", "操作数0", "操作数1", "操作数2" })
            {
                table.Columns.Add(column);
            }
            DataRow row = table.Rows.Add("0x10", "DI", "", "False", "MOTORCONTROL", "", "TWO_PARAM", "", "0~100|0:8|0.5|", "");
            // The rate 0.5 comes from the operand-1 cell and is kept as a fraction.
            Assert.Equal(0.5, new QCommand(row).Param1.Rate);
        }

        [Fact]
        public void UnknownCodeThrows()
        {
            // Interpreter looks codes up in Commands, so an unregistered one ends in a
            // KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => NewProgram().Interpreter("XX1;", 0));
        }

        [Fact]
        public void InsertAndDeleteKeepTheBlockLength()
        {
            QProgram program = NewProgram();
            program.Interpreter("VE1;VE2;VE3;VE4;VE5;VE6;", 0);
            program.InsertTabBlock(new QTabLine(program.Commands["ST"].Clone()), 0, 1);
            Assert.Equal("VE1;ST;VE2;VE3;VE4;VE5;s0;", program.PrintCmdStr(0));

            program.GetTabBlock(0).DeleteTabLine(0);
            Assert.Equal("ST;VE2;VE3;VE4;VE5;;s0;", program.PrintCmdStr(0));
            // Index 7 lies past the 6 lines and throws.
            Assert.Throws<System.IndexOutOfRangeException>(() => program.InsertTabBlock(new QTabLine(), 0, 7));
        }
    }
}
