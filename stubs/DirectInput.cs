// Stand-in for Managed DirectX's DirectInput, which cannot be had here: a mouse whose buttons
// are read from Windows Forms. Only the members that the program calls.
using System;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
    public static class SystemGuid
    {
        public static readonly Guid Mouse = Guid.NewGuid();
    }

    /// <summary>The mouse, read while acquired.</summary>
    public class Device : IDisposable
    {
        private bool acquired;

        public Device(Guid deviceGuid)
        {
            if (deviceGuid != SystemGuid.Mouse)
                throw new ArgumentException("This stand-in has only the mouse.", "deviceGuid");
        }

        public void Acquire()
        {
            acquired = true;
        }

        public MouseState CurrentMouseState
        {
            get
            {
                if (!acquired)
                    throw new InvalidOperationException("The device is not acquired.");
                return new MouseState(Control.MouseButtons);
            }
        }

        public void Dispose()
        {
            acquired = false;
        }
    }

    /// <summary>The buttons held at the time the state was read.</summary>
    public struct MouseState
    {
        private byte[] buttons;

        internal MouseState(MouseButtons held)
        {
            buttons = new byte[8];
            MouseButtons[] order = { MouseButtons.Left, MouseButtons.Right, MouseButtons.Middle, MouseButtons.XButton1, MouseButtons.XButton2 };
            for (int i = 0; i < order.Length; i++)
                if ((held & order[i]) != 0)
                    buttons[i] = 0x80;
        }

        /// <summary>One byte a button, first the left; 0x80 while it is down.</summary>
        public byte[] GetMouseButtons()
        {
            return (byte[])buttons.Clone();
        }
    }
}
