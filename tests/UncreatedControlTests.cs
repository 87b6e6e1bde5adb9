/*
 * Calls members on wrappers that were never attached, covering a property setter and methods of
 * each of four wrapped controls.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A wrapper whose control was never created has no ocx, so each member refuses the call.
    /// </summary>
    public class UncreatedControlTests
    {
        private static void AssertRefused(string member, Action call)
        {
            var e = Assert.Throws<AxHost.InvalidActiveXStateException>(call);
            // Matching the text ties each refusal to the member that was actually called.
            Assert.Contains(member, e.ToString());
        }

        [Fact]
        public void EachWrapperRefusesCallsBeforeItsControlExists()
        {
            Array image = new int[1, 1];
            AssertRefused("CheckLevel", () => new AxMelsaLio.AxImageCompare().CheckLevel = 0.5);
            // The same array serves both ref arguments, since the call must fail before it is
            // used.
            AssertRefused("Compare", () => new AxMelsaLio.AxImageCompare().Compare(ref image, ref image));
            AssertRefused("BeginPaint", () => new AxNorbeNia.AxImagePaint().BeginPaint(1, 1));
            AssertRefused("CtlResize", () => new AxLanleRia.AxImageTransform().CtlResize(1, 1, LanleRia.ResampleMethod.ResampleMethodNone));
            AssertRefused("CtlRefresh", () => new AxJalraVio.AxImageView().CtlRefresh());
        }
    }
}
