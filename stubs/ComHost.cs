// Stand-in for COM activation and for the ActiveX container that hosts the AxHost wrappers.
// Neither exists under Mono: `new ImageFileClass()` fails without ole32, AxHost never creates its
// control, and AxHost.ConnectionPointCookie throws. ComHost does their part for the stand-ins in
// this folder, so the wrappers' own code runs unchanged.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Stubs
{
    public static class ComHost
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        /// <summary>
        /// A new stand-in component whose [Guid] is the CLSID, as COM activation would give.
        /// </summary>
        public static object CreateObject(Guid clsid)
        {
            Type type = typeof(ComHost).Assembly.GetTypes().FirstOrDefault(t =>
                typeof(StubComponent).IsAssignableFrom(t) && !t.IsAbstract && t.GUID == clsid);
            if (type == null)
            {
                throw new COMException("Class not registered: " + clsid.ToString("B"), REGDB_E_CLASSNOTREG);
            }
            return Activator.CreateInstance(type);
        }

        /// <summary>
        /// Does what the container does when the control is created: creates the component named
        /// by the control's ClsidAttribute, hands it the control as its window, stores it as the
        /// control's ocx, runs the control's AttachInterfaces and CreateSink, and advises the
        /// control's event multicaster to the component's connection points.
        /// </summary>
        public static void Attach(AxHost control)
        {
            Type type = control.GetType();
            var clsid = new Guid(type.GetCustomAttribute<AxHost.ClsidAttribute>().Value);
            var component = (StubComponent)CreateObject(clsid);
            component.Window = control;
            typeof(AxHost).GetField("instance", Members).SetValue(control, component);
            type.GetMethod("AttachInterfaces", Members).Invoke(control, null);
            // The base CreateSink is not implemented under Mono: a control without its own sink
            // simply gets none.
            MethodInfo createSink = type.GetMethod("CreateSink", Members);
            if (createSink.DeclaringType != typeof(AxHost))
            {
                createSink.Invoke(control, null);
            }
            object sink = type.GetField("eventMulticaster", Members)?.GetValue(control);
            if (sink == null)
            {
                return;
            }
            foreach (Type eventInterface in sink.GetType().GetInterfaces())
            {
                component.Find(eventInterface.GUID)?.Advise(sink, out _);
            }
        }

        /// <summary>
        /// What the CLR does on the first event add on a COM object: creates the provider named
        /// by the events interface's ComEventInterfaceAttribute, with the component as container.
        /// </summary>
        public static object CreateEventProvider(Type eventInterface, object container)
        {
            var events = eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>();
            return Activator.CreateInstance(events.EventProvider, container);
        }
    }
}
