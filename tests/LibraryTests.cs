/*
 * Tests the shared library on small files in a temp folder: DatFile reading every key, its
 * defaults for missing or unknown values, FileNamingTool renaming a .dat with its .png and
 * rewriting image names, and IOExceptions when a write cannot be done.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DatFileManager;
using Xunit;

namespace MassDatEditor.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void DatFileReadsEveryKey()
        {
            using (var dats = new Dats())
            {
                // Covers the parser's edge cases. A # line that contains = is skipped, key case
                // and spaces around keys and values are ignored, enum values match whatever their
                // case (coal, Electric), and weight is read with a decimal point.
                var file = dats.Write("loco.dat", "# comment=1", "obj=vehicle", " Name = Loco ", "WAYTYPE=electrified_track", "freight=coal",
                    "engine_type=Electric", "power=3000", "gear=120", "speed=140", "payload=5", "weight=80.5", "intro_year=1980");
                // A real 16x16 PNG is needed, since Picture decodes the file into an Image.
                new Bitmap(16, 16).Save(Path.ChangeExtension(file, ".png"), ImageFormat.Png);

                var dat = new DatFile(file);

                Assert.Equal("Loco", dat.Name);
                Assert.Equal(file, dat.FileName);
                Assert.Equal(WayType.electrified_track, dat.Way);
                Assert.Equal(FreightType.Coal, dat.Freight);
                Assert.Equal(EngineType.Electric, dat.Engine);
                Assert.Equal(new[] { 3000, 120, 140, 5, 1980 }, new[] { dat.Power, dat.Gear, dat.Speed, dat.Payload, dat.IntroYear });
                Assert.Equal(80.5, dat.Weight);
                Assert.Equal(16, dat.Picture.Width);
                // Load returns the raw lines, comments and unknown keys included.
                Assert.Equal(new[] { "# comment=1", "obj=vehicle" }, new[] { dat.Load()[0], dat.Load()[1] });
            }
        }

        [Fact]
        public void DatFileMapsMissingAndUnknownValues()
        {
            using (var dats = new Dats())
            {
                // Post is read as Mail; with no engine_type the engine stays None, and gear
                // defaults to 100.
                var wagon = new DatFile(dats.Write("wagon.dat", "name=Wagon", "waytype=narrowgauge_track", "freight=Post"));
                // Unknown names fall back to the defaults passed to ByName: None for way, unknown
                // for freight and engine.
                var odd = new DatFile(dats.Write("odd.dat", "waytype=hovercraft", "freight=Cheese", "engine_type=fusion"));
                var bare = new DatFile(dats.Write("bare.dat", "name=Bare"));

                Assert.Equal(WayType.narrowgauge_track, wagon.Way);
                Assert.Equal(FreightType.Mail, wagon.Freight);
                Assert.Equal(EngineType.None, wagon.Engine);
                Assert.Equal(100, wagon.Gear);
                Assert.Null(wagon.Picture);
                Assert.Equal(WayType.None, odd.Way);
                Assert.Equal(FreightType.unknown, odd.Freight);
                Assert.Equal(EngineType.unknown, odd.Engine);
                Assert.Equal(WayType.None, bare.Way);
                Assert.Equal(FreightType.unknown, bare.Freight);
            }
        }

        [Fact]
        public void FileNamingToolRenamesFileAndImages()
        {
            using (var dats = new Dats())
            {
                // FreightImage[1][2] has no dotted suffix, so when rewritten it gets the new name
                // alone.
                var file = dats.Write("old.dat", "name=Bus", "EmptyImage[0]=old.0.0", "FreightImage[0][2]=old.1.2", "FreightImage[1][2]=plain", "speed=80");
                File.WriteAllText(Path.ChangeExtension(file, ".png"), "picture");
                var tool = new FileNamingTool();
                tool.ReadImages(file);
                // ReadImages gives the part before the first dot, so old.0.0 and old.1.2 both read
                // as old.
                Assert.Equal(new[] { "old", "old" }, new[] { tool.EmptyImage, tool.FreightImage0 });

                tool.FileName = Path.Combine(dats.Folder, "new.dat");
                tool.EmptyImage = "new";
                tool.FreightImage0 = "newfull";
                tool.FreightImage1 = "newplain";
                // WriteImages moves old.dat to new.dat and old.png to new.png, then writes each
                // new name with its old suffix.
                tool.WriteImages();

                Assert.False(File.Exists(file));
                Assert.Equal("picture", File.ReadAllText(Path.Combine(dats.Folder, "new.png")));
                Assert.Equal(new[] { "name=Bus", "EmptyImage[0]=new.0.0", "FreightImage[0][2]=newfull.1.2", "FreightImage[1][2]=newplain", "speed=80" },
                    File.ReadAllLines(tool.FileName));
            }
        }

        [Fact]
        public void WritesThatCannotBeDoneAreReported()
        {
            using (var dats = new Dats())
            {
                var lines = new[] { "name=Bus", "EmptyImage[0]=old.0.0" };
                var file = dats.Write("old.dat", lines);
                var dat = new DatFile(file);
                var tool = new FileNamingTool();
                tool.ReadImages(file);
                tool.FileName = Path.Combine(dats.Folder, "missing", "new.dat");
                tool.EmptyImage = "new";

                // The target folder does not exist, so the write throws and the old file keeps its
                // lines.
                Assert.Throws<DirectoryNotFoundException>(() => tool.WriteImages());
                Assert.Equal(lines, File.ReadAllLines(file));

                tool.FileName = file;
                // Holding the file open with read-only sharing blocks writes to it, so both the
                // tool and DatFile.Save must throw IOException.
                using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Assert.Throws<IOException>(() => tool.WriteImages());
                    Assert.Throws<IOException>(() => dat.Save(lines));
                }
            }
        }
    }
}
