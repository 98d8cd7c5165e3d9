/*
 * Exercises ResourceHelper, which writes a Win32 .res file. Tests call Initialize on a temporary
 * path, add version strings, an icon or a manifest, then Close, and check byte offsets in the
 * written file. Each resource header holds the data size, the header size, then the 0xFFFF marker
 * of a numeric type, so the type ID is read 10 bytes in. As the padding tests show, each following
 * header starts on a 4-byte boundary. Icon and manifest calls return -2 before Initialize, and an
 * icon call returns -1 for a missing file or a cursor file.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL;
using Xunit;

public class ResourceHelperTests
{
    /// <summary>
    /// Returns the offset of the first match of the text's UTF-16LE bytes, the form in which the
    /// version strings are found, or -1 if there is none. It is a plain scan that compares the
    /// pattern from every start offset.
    /// </summary>
    private static int IndexOf(byte[] data, string text)
    {
        byte[] find = Encoding.Unicode.GetBytes(text);
        // The bound i + find.Length <= data.Length keeps a match from reading past the end; for a
        // 10-byte pattern in 100 bytes, the last start tried is 90.
        for (int i = 0; i + find.Length <= data.Length; i++)
        {
            int n = 0;
            while (n < find.Length && data[i + n] == find[n]) n++;
            if (n == find.Length) return i;
        }
        return -1;
    }

    [Fact]
    public void VersionBlockHoldsTheAddedStrings()
    {
        string res = Path.GetTempFileName();
        try
        {
            var helper = new ResourceHelper();
            // Initialize returns 0 once the file is open; the entries below only collect strings,
            // and GenerateVersionInfo writes them out as one resource.
            Assert.Equal(0, helper.Initialize(res));
            helper.AddVersionEntry("CompanyName", "Acme Widgets");
            helper.AddVersionEntry("FileVersion", "2.3.4.5");
            Assert.Equal(0, helper.GenerateVersionInfo(1));
            helper.Close();

            // The file is read only after Close.
            byte[] data = File.ReadAllBytes(res);
            // The file opens with the empty 32-byte resource entry; the version resource follows.
            Assert.Equal(0x20, BitConverter.ToInt32(data, 4));
            Assert.Equal(16, BitConverter.ToUInt16(data, 32 + 10)); // RT_VERSION
            Assert.True(IndexOf(data, "VS_VERSION_INFO") > 0);
            // Key and value are both present, with the key first.
            Assert.True(IndexOf(data, "CompanyName") < IndexOf(data, "Acme Widgets"));
            Assert.True(IndexOf(data, "2.3.4.5") > 0);
        }
        finally { File.Delete(res); }
    }

    [Fact]
    public void IconAndManifestNeedAnOpenFileAndAValidSource()
    {
        var helper = new ResourceHelper();
        // Before Initialize there is no file to write to, so both calls return -2.
        Assert.Equal(-2, helper.GenerateIconResource("x.ico"));
        Assert.Equal(-2, helper.UseApplicationManifestFile("x.manifest"));
        string res = Path.GetTempFileName(), ico = Path.GetTempFileName();
        try
        {
            helper.Initialize(res);
            // With the file open, a source that does not exist gives -1.
            Assert.Equal(-1, helper.GenerateIconResource(ico + ".missing"));
            File.WriteAllBytes(ico, new byte[] { 0, 0, 2, 0, 1, 0 }); // type 2 is a cursor, not an icon
            Assert.Equal(-1, helper.GenerateIconResource(ico));
            helper.Close();
        }
        finally { File.Delete(res); File.Delete(ico); }
    }

    [Fact]
    public void VersionResourceAfterAnOddSizedManifestStartsOnADwordBoundary()
    {
        string res = Path.GetTempFileName(), manifest = Path.GetTempFileName();
        try
        {
            // Five ASCII bytes make the manifest's data odd-sized, so the next resource needs
            // padding.
            File.WriteAllBytes(manifest, Encoding.ASCII.GetBytes("<m/>\n"));
            var helper = new ResourceHelper();
            helper.Initialize(res);
            Assert.Equal(0, helper.UseApplicationManifestFile(manifest));
            Assert.Equal(0, helper.GenerateVersionInfo(1));
            helper.Close();

            // 32 + 32 + 5 bytes end at 69, so three pad bytes put the version resource at 72.
            byte[] data = File.ReadAllBytes(res);
            Assert.Equal(16, BitConverter.ToUInt16(data, 72 + 10)); // RT_VERSION
        }
        finally { File.Delete(res); File.Delete(manifest); }
    }

    [Fact]
    public void IconImageOfOddSizeLeavesTheNextHeaderOnADwordBoundary()
    {
        string res = Path.GetTempFileName(), ico = Path.GetTempFileName();
        try
        {
            // Two images of 17 and 16 bytes, at 38 and 55.
            var icon = new MemoryStream();
            // Icon file header: reserved 0, type 1 for an icon, and a count of two images.
            icon.Write(new byte[] { 0, 0, 1, 0, 2, 0 }, 0, 6);
            icon.Write(new byte[] { 16, 16, 0, 0, 1, 0, 32, 0, 17, 0, 0, 0, 38, 0, 0, 0 }, 0, 16);
            icon.Write(new byte[] { 16, 16, 0, 0, 1, 0, 32, 0, 16, 0, 0, 0, 55, 0, 0, 0 }, 0, 16);
            // 33 bytes of image data, 17 + 16, filling offsets 38 to 70.
            icon.Write(new byte[33], 0, 33);
            File.WriteAllBytes(ico, icon.ToArray());
            var helper = new ResourceHelper();
            helper.Initialize(res);
            Assert.Equal(0, helper.GenerateIconResource(ico));
            helper.Close();

            // The first image ends at 32 + 32 + 17 = 81: the second starts at 84, the group at 132.
            byte[] data = File.ReadAllBytes(res);
            Assert.Equal(3, BitConverter.ToUInt16(data, 84 + 10));    // RT_ICON
            // The RT_ICON entries come first and the group that lists them comes last.
            Assert.Equal(14, BitConverter.ToUInt16(data, 132 + 10));  // RT_GROUP_ICON
        }
        finally { File.Delete(res); File.Delete(ico); }
    }

    [Fact]
    public void PngIconImageKeepsThePlanesAndBitCountOfItsDirectoryEntry()
    {
        string res = Path.GetTempFileName(), ico = Path.GetTempFileName();
        try
        {
            // One 24-byte PNG image at 22: its signature, then the IHDR chunk's length and name.
            var icon = new MemoryStream();
            icon.Write(new byte[] { 0, 0, 1, 0, 1, 0 }, 0, 6);
            // A width and height byte of 0 stands for 256 in an icon directory; planes 1 and bit
            // count 32 sit at bytes 4 and 6.
            icon.Write(new byte[] { 0, 0, 0, 0, 1, 0, 32, 0, 24, 0, 0, 0, 22, 0, 0, 0 }, 0, 16);
            icon.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13 }, 0, 12);
            icon.Write(Encoding.ASCII.GetBytes("IHDR"), 0, 4);
            // Eight zero bytes bring the image to the 24 bytes its entry declares.
            icon.Write(new byte[8], 0, 8);
            File.WriteAllBytes(ico, icon.ToArray());
            var helper = new ResourceHelper();
            helper.Initialize(res);
            Assert.Equal(0, helper.GenerateIconResource(ico));
            helper.Close();

            // The group resource starts at 32 + 32 + 24 = 88; its one entry at 88 + 32 + 6 = 126.
            byte[] data = File.ReadAllBytes(res);
            Assert.Equal(14, BitConverter.ToUInt16(data, 88 + 10));   // RT_GROUP_ICON
            // The image holds only zeros after the IHDR name, so 1 and 32 here must come from the
            // directory entry.
            Assert.Equal(1, BitConverter.ToUInt16(data, 126 + 4));    // planes
            Assert.Equal(32, BitConverter.ToUInt16(data, 126 + 6));   // bit count
        }
        finally { File.Delete(res); File.Delete(ico); }
    }
}
