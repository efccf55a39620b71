// Stand-in for Web Services Enhancements 2.0 (Microsoft.Web.Services2.dll), DIME part: the
// attachments a request carries and the DIME records they travel in. Only what the program uses.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace Microsoft.Web.Services2.Dime
{
    /// <summary>How the TYPE field of a DIME record is to be read (the TNF values of DIME).</summary>
    public enum TypeFormat
    {
        Unchanged = 0,
        MediaType = 1,
        Uri = 2,
        Unknown = 3,
        None = 4
    }

    /// <summary>A file sent with a request as one DIME record.</summary>
    public class DimeAttachment
    {
        public DimeAttachment(string type, TypeFormat typeFormat, string path)
        {
            Type = type;
            TypeFormat = typeFormat;
            Stream = new MemoryStream(File.ReadAllBytes(path));
            Id = "uuid:" + Guid.NewGuid();
        }

        public string Id { get; set; }
        public string Type { get; set; }
        public TypeFormat TypeFormat { get; set; }
        public Stream Stream { get; set; }
    }

    public class DimeAttachmentCollection : Collection<DimeAttachment> { }

    /// <summary>Writes DIME records: 12-byte header, then ID, TYPE and DATA, each padded to 4 bytes.</summary>
    internal static class DimeWriter
    {
        internal static void WriteRecord(Stream output, bool begin, bool end, TypeFormat format, string type, string id, byte[] data)
        {
            byte[] idBytes = Encoding.ASCII.GetBytes(id), typeBytes = Encoding.ASCII.GetBytes(type);
            byte[] header = new byte[12];
            header[0] = (byte)(0x08 | (begin ? 0x04 : 0) | (end ? 0x02 : 0)); // VERSION 1, MB, ME, CF 0
            header[1] = (byte)((int)format << 4);
            header[4] = (byte)(idBytes.Length >> 8); header[5] = (byte)idBytes.Length;
            header[6] = (byte)(typeBytes.Length >> 8); header[7] = (byte)typeBytes.Length;
            for (int i = 0; i < 4; i++)
                header[8 + i] = (byte)(data.Length >> (24 - 8 * i));
            output.Write(header, 0, header.Length);
            foreach (byte[] part in new[] { idBytes, typeBytes, data })
            {
                output.Write(part, 0, part.Length);
                output.Write(new byte[3], 0, (4 - part.Length % 4) % 4);
            }
        }
    }
}
