using System.Collections.Generic;
using WELNORA.Models;
using WELNORA.Motion;
using Xunit;

namespace WELNORA.Tests
{
    [Collection("drive")]
    public class MotionTests
    {
        [Fact]
        public void CardInitAndPositionMoveEndsAtTarget()
        {
            MCN420Object card = MCN420Object.Instance();
            Assert.Equal(1, card.InitBoard());
            card.InitParam();
            card.SetAxisNo(0);
            card.ClearPos();
            card.PosMoveStart(0.1, 60000, 3000, true);
            Assert.True(card.WaitMotionStop());
            Assert.Equal(3000, card.GetCurrentPos());
            Assert.Equal(3000, card.GetEncoder1Pos());
        }

        [Fact]
        public void MoveWhileRunningIsRefused()
        {
            MCN420Object card = MCN420Object.Instance();
            var messages = new List<string>();
            card.InitBoard();
            card.SetAxisNo(1);
            card.ClearPos();
            card.PosMoveStart(0.1, 1000, 500, true);
            card.CallBack = (s, e) => messages.Add(((MessageArgs)e).Message);
            card.PosMoveStart(0.1, 1000, 9000, true);
            card.WaitMotionStop();
            card.CallBack = null;
            Assert.Contains("错误警告:系统检测到第1轴正在运动中，请停止后下发!", messages);
            Assert.Equal(500, card.GetCurrentPos());
        }
    }
}
