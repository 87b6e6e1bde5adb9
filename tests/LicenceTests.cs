/*
 * Checks that each of five components, four wrapped controls and one file object, throws
 * COMException from Register.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SolvaNex;
using Stubs;
using Xunit;

namespace Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// Attaches the control first, then returns its Register method as a delegate so every
        /// component is called the same way.
        /// </summary>
        private static Action<string, string> Attached<T>(T control, Func<T, Action<string, string>> register) where T : AxHost
        {
            ComHost.Attach(control);
            return register(control);
        }

        [Fact]
        public void EveryComponentRefusesTheLicence()
        {
            var registers = new[]
            {
                Attached(new AxMelsaLio.AxImageCompare(), c => c.Register),
                Attached(new AxNorbeNia.AxImagePaint(), c => c.Register),
                Attached(new AxLanleRia.AxImageTransform(), c => c.Register),
                Attached(new AxJalraVio.AxImageView(), c => c.Register),
                ((ImageFile)ComHost.CreateObject(typeof(ImageFileClass).GUID)).Register,
            };
            foreach (var register in registers)
                Assert.Throws<COMException>(() => register("user", "password"));
        }
    }
}
