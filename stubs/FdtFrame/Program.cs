// Stand-in for the FDT frame application (host program): starts the DTM and shows its user interface in a window.
using System;
using System.Windows.Forms;
using Jigfdt.Fdt100;

namespace FdtFrame
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // The DTM finds its DEVICE_CONFIG files and HARTProtocol.dll in the folder it is installed in.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            FrameContainer frame = FrameContainer.Create();
            HartChannel channel = new HartChannel();
            FDTInterfaces.BOInterface dtm = frame.CreateDtm(channel);
            FrameContainer.Pump(() => frame.Events.Contains("OnOnlineStateChanged True"), TimeSpan.FromSeconds(5));

            DtmUserInterface.DtmMain dtmMain = new DtmUserInterface.DtmMain();
            dtmMain.Init("Frame", "", dtm);
            dtmMain.Dock = DockStyle.Fill;

            Form window = new Form { Text = "MT2523 Rev 1 DTM", ClientSize = dtmMain.Size };
            window.Controls.Add(dtmMain);

            Timer pump = new Timer { Interval = 50 };
            pump.Tick += (s, e) => FrameContainer.Pump(() => true, TimeSpan.Zero);
            pump.Start();

            window.FormClosing += (s, e) =>
            {
                pump.Stop();
                dtmMain.PrepareToRelease();
                frame.ReleaseDtm(dtm);
            };
            Application.Run(window);
        }
    }
}
