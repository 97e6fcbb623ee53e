/*
 * Checks the WelbeLor SMS, MMS and codec classes and BarcodeLib's margin clone, plus one test that
 * sends SMS through a Python gateway script started on a free port. The SMS tests pin message
 * length and the points where long texts are split; the MMS test checks the MIME text that Compile
 * produces; the codec tests round-trip every byte value through Base64 and quoted-printable. The
 * gateway test reads the script's log, one JSON line per accepted message, to see what arrived.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BarcodeLib;
using WelbeLor;
using WelbeLor.Codecs;
using WelbeLor.Mime;
using Xunit;

namespace Backend.Tests
{
    public class WelbeLorTests
    {
        [Fact]
        public void SmsCountsSeptetsAndSplitsAt153WithoutBreakingADoubleSeptet()
        {
            // 152 letters, the euro sign counted as two septets, and 10 more letters give 152 + 2
            // + 10 = 164. The split keeps the euro whole: 152 + 2 would pass 153, so the first
            // part stops at 152 and the euro opens the second.
            var sms = new SmsMessage { Message = new string('a', 152) + "€" + new string('b', 10) };
            Assert.Equal(164, sms.Length);
            var parts = sms.GetMessageParts();
            Assert.Equal(new[] { new string('a', 152), "€" + new string('b', 10) }, parts);

            // '[' also counts as two: 158 + 2 = 160 still fits one message, while 159 + 2 = 161
            // needs two parts.
            Assert.Single(new SmsMessage { Message = new string('a', 158) + "[" }.GetMessageParts(), new string('a', 158) + "[");
            Assert.Equal(2, new SmsMessage { Message = new string('a', 159) + "[" }.GetMessageParts().Length);
        }

        [Fact]
        public void UnicodeSmsSplitsAt70()
        {
            // 141 characters split as 70 + 70 + 1, and exactly 70 stays a single part.
            var parts = new UnicodeSmsMessage { Message = new string('ş', 141) }.GetMessageParts();
            Assert.Equal(new[] { 70, 70, 1 }, parts.Select(p => p.Length));
            Assert.Single(new UnicodeSmsMessage { Message = new string('ş', 70) }.GetMessageParts());
        }

        [Fact]
        public void MmsCompilesToMultipartRelatedWithSmilFirst()
        {
            // With Smil set, Compile builds a multipart/related body with boundary Smil whose SMIL
            // part comes before the attachment; both are base64, "hello" becoming aGVsbG8=, and
            // the SMIL is encoded from its UTF-8 bytes.
            var mms = new MmsMessage { Smil = "<smil><text>Görüşme</text></smil>" };
            mms.AddAttachment("a.txt", "text/plain", TransferEncodingTypes.Base64, Encoding.ASCII.GetBytes("hello"));
            mms.Compile();

            Assert.Contains("Content-Type: multipart/related; boundary=Smil; start=\"<", mms.Message);
            Assert.Contains("type=\"application/smil\"", mms.Message);
            int smil = mms.Message.IndexOf("application/smil; name=main.smil");
            int text = mms.Message.IndexOf("text/plain; name=a.txt");
            Assert.True(smil > 0 && text > smil);
            Assert.Contains("aGVsbG8=", mms.Message);
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes(mms.Smil)), mms.Message);
            Assert.EndsWith("--Smil--", mms.Message);

            // Without Smil, Compile leaves Message as it was.
            var plain = new MmsMessage { Message = "text only" };
            plain.Compile();
            Assert.Equal("text only", plain.Message);
        }

        [Fact]
        public void CodecsRoundTrip()
        {
            // Every byte value 0-255, then a line with '=' between spaces and a CRLF, then a
            // 200-character run that forces quoted-printable to break lines.
            var bytes = Enumerable.Range(0, 256).Select(i => (byte)i).Concat(Encoding.UTF8.GetBytes(" line = end \r\n" + new string('x', 200))).ToArray();
            Assert.Equal(bytes, new Base64().Decode(new Base64().Encode(bytes)));

            var qp = new QuotedPrintable();
            string encoded = qp.Encode(bytes);
            // Every encoded line must stay within the 76-character quoted-printable line limit.
            Assert.All(encoded.Split(new[] { "\r\n" }, StringSplitOptions.None), l => Assert.True(l.Length <= 76));
            Assert.Equal(bytes, qp.Decode(encoded));
            // Encoding with the flags false and true must still decode to the same bytes.
            Assert.Equal(bytes, qp.Decode(qp.Encode(bytes, false, true)));
            Assert.Equal("a=3Db", qp.Encode(Encoding.ASCII.GetBytes("a=b")));

            // CRLFExists(false) must find the CRLF at the start without moving Position.
            var reader = new WelbeLor.Readers.ByteReader(Encoding.ASCII.GetBytes("\r\nx"));
            Assert.True(reader.CRLFExists(false));
            Assert.Equal(0, reader.Position);
        }

        [Fact]
        public void SendsThroughTheGatewayAndReportsAPacketError()
        {
            int port = Support.FreePort();
            string log = Path.Combine(Support.TempDir(), "messages.jsonl");
            using (var gateway = Support.Start("/usr/bin/python3", $"stubs/SmsGateway/gateway.py --port {port} --user edys:secret --log {log}", port))
            {
                try
                {
                    var uri = new Uri($"http://127.0.0.1:{port}/send");
                    var sms = new SmsMessage { Message = "Merhaba", Originator = "EDYS", Recipients = { "905551112233", "905554445566" } };
                    // Two recipients must give two ids of 1 to 15 characters and two log lines in
                    // recipient order.
                    var sent = sms.Send(uri, "edys", "secret");
                    Assert.Null(sent.PacketError);
                    Assert.Equal(2, sent.MessageIds.Length);
                    Assert.All(sent.MessageIds, id => Assert.InRange(id.Length, 1, 15));
                    var lines = File.ReadAllLines(log);
                    Assert.Equal(2, lines.Length);
                    Assert.Contains("\"recipient\": \"905554445566\"", lines[1]);
                    Assert.Contains("\"message\": \"Merhaba\"", lines[0]);

                    // Wrong credentials give PacketError 401 and no ids, and the log staying at
                    // two lines shows nothing was accepted.
                    var refused = new SmsMessage { Message = "x", Recipients = { "905551112233" } }.Send(uri, "edys", "wrong");
                    Assert.Null(refused.MessageIds);
                    Assert.Equal(401, refused.PacketError.Code);
                    Assert.Equal(2, File.ReadAllLines(log).Length);
                }
                finally
                {
                    // Killed in finally so a failed assertion does not leave the gateway running.
                    gateway.Kill();
                }
            }
        }
    }

    public class BarcodeLibTests
    {
        [Fact]
        public void CloneGivesAnIndependentCopy()
        {
            // Changing the copy must leave the original's fields untouched, so Clone must not
            // share the instance.
            var margin = new barcodeMargin { _top_margin = 5, _ExtraText = "A" };
            var copy = margin.Clone();
            copy._top_margin = 9;
            copy._ExtraText = "B";
            Assert.Equal(5, margin._top_margin);
            Assert.Equal("A", margin._ExtraText);
            Assert.Equal(9, copy._top_margin);
        }
    }
}
