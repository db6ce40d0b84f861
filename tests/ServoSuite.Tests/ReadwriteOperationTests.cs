/*
 * Unit checks for static helpers: BitWrite and BitRead on a 16-bit field, ReadPulseParas joining a
 * register pair, XMLFile zip entries with Util.File.DeleteAll, and BindDataGridView's Delete key.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Xunit;

namespace ServoSuite.Tests
{
    public class ReadwriteOperationTests
    {
        [Fact]
        public void BitFieldWriteKeepsNeighboursAndReadsBack()
        {
            short word = unchecked((short)0xFF0F);
            // Writing 5 into the 3 bits from bit 4 of 0xFF0F sets 0x50 and keeps every other bit,
            // giving 0xFF5F.
            short written = ReadwriteOperation.BitWrite(5, word, 4, 3);
            Assert.Equal(unchecked((short)0xFF5F), written);
            Assert.Equal(5, ReadwriteOperation.BitRead(written, 4, 3));
            Assert.Equal(0xF, ReadwriteOperation.BitRead(written, 0, 4));
            // Of -1 only its 3 field bits, 7, are stored, so 7 << 4 gives 0x0070.
            Assert.Equal(0x0070, ReadwriteOperation.BitWrite(-1, 0, 4, 3));
        }

        [Fact]
        public void PulsePairsCombineBinaryForListedPairsAndDecimalOtherwise()
        {
            Assert.Equal(0x0012_3456, ReadwriteOperation.ReadPulseParas("P0-34～P0-35", 0x12, 0x3456));
            // The low word counts as unsigned: -0x8000 is 0x8000, so with high word 1 the result
            // is 0x18000.
            Assert.Equal(0x0001_8000, ReadwriteOperation.ReadPulseParas("P0-34～P0-35", 1, -0x8000));
            // An unlisted pair joins in decimal, high times 10000 plus low: 12 and 3456 give
            // 123456.
            Assert.Equal(123456, ReadwriteOperation.ReadPulseParas("P0-10～P0-11", 12, 3456));
        }

        [Fact]
        public void ZipEntryWrittenIsReadBackAndDeleteByExtensionSkipsOthers()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "README"), "");
            string zip = Path.Combine(dir, "a.zip");
            Assert.True(XMLFile.WriteZip(42, zip, "Ver.xml"));
            object read = 0;
            Assert.True(XMLFile.ReadZips(ref read, zip, "Ver.xml"));
            Assert.Equal(42, read);
            Assert.False(XMLFile.ReadZips(ref read, zip, "Other.xml"));
            // Only files ending in zip go, so the extensionless README stays.
            Util.File.DeleteAll(dir, "zip");
            Assert.Equal(new[] { "README" }, Directory.GetFiles(dir).Select(Path.GetFileName).ToArray());
        }

        class Grid : DataGridView
        {
            public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
        }

        [Fact]
        public void GridWithoutDeleteCallbackIgnoresDeleteKey()
        {
            var grid = new Grid();
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            var bind = new BindDataGridView(grid, null, null, null, null, null);
            bind.InitFuncs(() => 2, null, () => 2, null, (r, c) => "1", null, null, null, null, null, null);
            bind.InitDG();
            grid.CurrentCell = grid[0, 1];
            grid.Press(Keys.Delete);
            // Delete leaves the count the bound lambda gives, 2.
            Assert.Equal(2, grid.RowCount);
            form.Close();
        }
    }
}
