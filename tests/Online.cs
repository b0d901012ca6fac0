/*
 * Test fixture that creates a frame container and a HART channel, builds a DTM through them, and
 * waits until the frame logs the online-state event, so every instance starts connected. Dispose
 * gives the DTM back to the frame. Pump and Value are shared helpers for waiting and reading
 * parameters.
 */
using System;
using Jigfdt.Fdt100;
using FdtFrame;
using FdtXmler.Communication;

namespace MT2523v1Dtm.Tests
{
    /// <summary>
    /// A DTM that the frame stand-in has taken online through its HART channel.
    /// </summary>
    public class Online : IDisposable
    {
        public readonly FrameContainer Frame = FrameContainer.Create();
        public readonly HartChannel Channel = new HartChannel();
        public readonly FDTInterfaces.BOInterface Dtm;

        public Online()
        {
            Dtm = Frame.CreateDtm(Channel);
            Pump(() => Frame.Events.Contains("OnOnlineStateChanged True"));
        }

        public void Dispose()
        {
            Frame.ReleaseDtm(Dtm);
        }

        public static void Pump(Func<bool> done, int seconds = 15)
        {
            FrameContainer.Pump(done, TimeSpan.FromSeconds(seconds));
        }

        public string Value(string parameter)
        {
            // Looks only in the first device-parameter list and matches the name exactly, case
            // included.
            return Dtm.GenFDTDTMDevParams.DevParamsList[0].DevParamList.Find(p => p.name == parameter).value;
        }
    }
}
