using System;
using System.IO;
using MiroNor;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// MS_Marks' SAP connection test, as its Main dispatches the request Document.CBMSMarks: the request goes
    /// through KGSActivatorL.SAPSYSClass to ArchiveLink.SAPOle, whose licence check refuses the key MS_Marks sends.
    /// </summary>
    public class MsMarksTests
    {
        static TextDeserializer Request(Action<TextSerializer> write)
        {
            var stream = new MemoryStream();
            using (var writer = new TextSerializer(stream))
            {
                write(writer);
            }
            return new TextDeserializer(stream.ToArray());
        }

        [Fact]
        public void TestConnectionIsRefusedByTheLicenceCheck()
        {
            var reader = Request(w =>
            {
                w.Write("TestConnection");
                w.Write(1);
                w.Write("100"); w.Write("TESTER"); w.Write("secret"); w.Write("localhost"); w.Write(0); w.Write(""); w.Write(""); w.Write("EN");
            });
            string label = reader.ReadString();
            var exception = Assert.Throws<Exception>(() => MS_Marks.SapConnector.TestConnection(Path.GetTempPath(), label, reader));
            Assert.Equal("Unable to connect to SAP, error Invalid Licence Key", exception.Message);
        }
    }
}
