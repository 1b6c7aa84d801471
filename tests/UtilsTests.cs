using System;
using CybeRa.Components;
using CybeRa.Components.Notify;
using SOLRITOR.Utils;
using SOLRITOR.Utils.SMS;
using Xunit;

namespace CybeRa.Tests
{
    public class UtilsTests
    {
        // SOLRITOR.Utils cPDU: SMS-SUBMIT in 7-bit (known packing of "hellohello") and, split into parts, in UCS2; a received
        // SMS-DELIVER with service centre, sender and time stamp.
        [Fact]
        public void Pdu_EncodesSubmitAndDecodesItBack()
        {
            cPDU pdu = cPDU.MakePDU("hellohello", eSMSFormat.SMS_7BIT, "+46708251358", 1, 1, 0);
            Assert.Equal("0001000B916407281553F800000AE8329BFD4697D9EC37", cConversion.ConvertByteArray2String(pdu.PDUData));
            cPDU back = cPDU.Decode(cConversion.ConvertByteArray2String(pdu.PDUData));
            Assert.Equal("+46708251358", back.PhoneNumber);
            Assert.Equal("hellohello", back.Message);
            Assert.False(back.InParts);

            string text = new string('\u010D', 100);      // not 7-bit: two UCS2 parts of 66 + 34
            Assert.False(cPDU.IsText7BitCompatible(text));
            byte count = cPDU.MessageCount(text);
            Assert.Equal(2, count);
            string first = cPDU.GetNextMessagePart(text, false, count);
            Assert.Equal(66, first.Length);
            cPDU part = cPDU.Decode(cConversion.ConvertByteArray2String(cPDU.MakePDU(first, eSMSFormat.SMS_UCS2, "123", 1, count, 0x1234).PDUData));
            Assert.Equal(eSMSFormat.UCS2, part.Format);
            Assert.Equal(first, part.Message);
            Assert.Equal("123", part.PhoneNumber);
            Assert.True(part.InParts);
            Assert.Equal(0x1234, part.InPartsID);
            Assert.Equal(1, part.Part);
            Assert.Equal(2, part.TotalParts);

            cPDU deliver = cPDU.Decode("07911326040000F0040B911346610089F60000208062917314080CC8F71D14969741F977FD07");
            Assert.Equal("+31624000000", deliver.ServiceCenter);
            Assert.Equal("+31641600986", deliver.PhoneNumber);
            Assert.Equal(new DateTime(2002, 8, 26, 19, 37, 41), deliver.TimeStamp);
            Assert.Equal(eSMSFormat.TEXT7, deliver.Format);
            Assert.Equal("How are you?", deliver.Message);
        }

        // CybeRa.Components FNotify: a notice left disabled by a modal dialog opened after it (CybeRa's no-device dialog at start)
        // still closes when its time is up, with the timeout as the reason (the update tool's bootloader notice starts it so).
        [Fact]
        public void Notice_UnderALaterModalDialog_ClosesOnItsTimeout()
        {
            eNotifyFormClosedReason? reason = null;
            FNotify notice = new FNotify();
            notice.NotifyData = new cNotifyData { CloseTimeOut = 300, HeaderText = "notice" };
            notice.NotifyFormClosed += delegate (object _s, cNotifyFormClosedEventArgs _e) { reason = _e.Reason; };
            notice.Show();
            using (System.Windows.Forms.Form dialog = new System.Windows.Forms.Form())
            using (System.Windows.Forms.Timer end = new System.Windows.Forms.Timer { Interval = 3000 })
            {
                end.Tick += delegate { dialog.Close(); };
                end.Start();
                dialog.ShowDialog();
            }
            Assert.Equal(eNotifyFormClosedReason.Timeout, reason);
        }
    }
}
