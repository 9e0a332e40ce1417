/*
 * Checks how Program.readPackages turns the json test input into packages and items, and that Main
 * stops early. Parallel runs are turned off for the assembly, as the test of Main expects dir to
 * be empty while the output tests write files under it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CorelDrawPlating.Tests
{
    public class ReadingTests : Plate
    {
        [Fact]
        public void Main_past_its_end_date_returns_before_reading_or_writing()
        {
            // Runs Main through the assembly's entry point with no arguments; an empty dir
            // afterwards shows nothing was written.
            typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            Assert.Empty(Directory.GetFileSystemEntries(dir));
        }

        [Fact]
        public void readPackages_puts_each_item_into_the_packages_that_its_pages_name()
        {
            Dictionary<string, Package> packages = Program.readPackages(json(1));

            Package p1 = packages["P1"], p2 = packages["P2"];
            Item card = p1._items.Single(item => item._file_name == "card.pdf");
            Item line = p1._items.Single(item => item != card);
            Assert.Equal(new[] { card, p2._items.Single(item => item._file_name == "flyer1.cdr") }, p2._items);
            // One entry a page of the card: its first two pages go to P1 as the front and back,
            // its third to P2.
            Assert.Equal(new[] { "P1", "P1", "P2" }, card._package_ids);
            Assert.Equal(new[] { "B-001", "B-001", "B-002" }, card._plate_ids);
            Assert.Equal(3, card.pages_count);
            Assert.Equal(new[] { 30.0, 40, 50, 30 }, new[] { card._poss[1].x, card._poss[1].y, card._sizes[1].x, card._sizes[1].y });
            Assert.Equal(new[] { false, true, false }, card._rotates);
            Assert.Equal(new[] { "C7", "王记", "华东", "上海线", "SO-1", "2", "500", "覆膜", "快递" },
                new[] { card._p1_custom_id, card._p2_custom_name, card._p3_grade, card._p4_rout, card._p5_order_num, card._p6_kuanshu, card._p7_amount, card._pc5_cutedhg, card._pc6_ship_mode });
            Assert.Null(line._file_name);
            Assert.Null(line._p1_custom_id);
            Assert.Equal(new[] { 700.0, 500, 400, 300, 50, 40, 2, 1.5 }, new[] { p1._width, p1._height, p1._awidth, p1._aheight, p1._ax, p1._ay, p1._scale_x, p1._scale_y });
            Assert.Equal(new[] { "P1 front grip", "P1 back grip" }, p1._gripper);
            Assert.True(p1._duplex && p1._info_ji && p1._info_qian && !p1._info_yang);
            Assert.False(p2._duplex);
        }

        [Fact]
        public void readPackages_throws_for_an_item_that_names_a_missing_package()
        {
            // An item naming package P9, which the input lacks, makes reading fail.
            Assert.Throws<KeyNotFoundException>(() => Program.readPackages(json(1, "P9")));
        }
    }
}
