using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CorelDraw.StandIn;
using Xunit;

namespace CorelDrawPlating.Tests
{
    /// <summary>
    /// The three files of each press sheet, published by the stand-in for CorelDRAW as text.
    /// </summary>
    public class OutputTests : Plate
    {
        void output(int flyers)
        {
            Program.outputPackages(StubApplication.start(), Program.readPackages(json(flyers)));
        }

        /// <summary>
        /// The author line, then one entry a page, from its number on.
        /// </summary>
        string[] pages(string file)
        {
            // Splits on "\npage ", so element 0 is "author …" and element n begins with page n's
            // number and size; a file of two pages gives three elements.
            return File.ReadAllText(Path.Combine(dir, "out", file)).Split(new[] { "\npage " }, StringSplitOptions.None);
        }

        static int count(string page, string pattern)
        {
            return Regex.Matches(page, pattern).Count;
        }

        static IEnumerable<string> rows(string page)
        {
            // Row numbers are text shapes spanning x 13.2 to 20.3 whose text is digits only; for
            // "text 13.2 270.6 20.3 260.6 rotation 0 \"19\"" it yields 19.
            return Regex.Matches(page, "text 13.2 [\\d.]+ 20.3 [\\d.]+ rotation 0 \"(\\d+)\"").Cast<Match>().Select(match => match.Groups[1].Value);
        }

        [Fact]
        public void press_sheet_places_pages_scaled_and_offset_with_odd_pages_on_the_duplex_back()
        {
            output(1);
            string[] p1 = pages("P1.pdf"), p2 = pages("P2.pdf");

            Assert.Equal("author 俊浦印务", p1[0]);
            // P1 is duplex and gets a front and a back page; P2 below gets one.
            Assert.Equal(3, p1.Length);
            Assert.StartsWith("1 700 x 500\n  group 70 115 170 70 rotation 0 ", p1[1]);
            Assert.Contains("\n  group 50 41.5 650 40 rotation 0 ", p1[1]);
            Assert.StartsWith("2 700 x 500\n  group 110 145 210 100 rotation 90 ", p1[2]);
            Assert.Contains("\n  rectangle 50 30 70 10 rotation 0 fill CMYK(100,0,0,0) ", p1[1]);
            Assert.Contains("\n  rectangle 110 30 130 10 rotation 0 fill CMYK(0,0,0,100) ", p1[2]);
            Assert.Contains("\n  text 130 30 700 10 rotation 0 \"P1 front grip\"", p1[1]);
            Assert.Contains("\n  text 130 30 700 10 rotation 0 \"P1 back grip\"", p1[2]);
            Assert.Equal(2, p2.Length);
            Assert.StartsWith("1 500 x 400\n  group 25 65 75 35 rotation 0 ", p2[1]);
        }

        [Fact]
        public void mask_flattens_frames_and_labels_artwork_items_with_a_QR_code_where_they_have_an_order_number()
        {
            output(1);
            string[] p1 = pages("蒙版_P1.pdf"), p2 = pages("蒙版_P2.pdf");

            // The item's group is flattened: the bitmap line comes first and its source group is
            // listed under it, indented.
            Assert.StartsWith("1 700 x 500\n  bitmap 70 115 170 70 rotation 0 fill none outline none 0\n    group 70 115 170 70 ", p1[1]);
            Assert.Contains("\n  rectangle 70 115 170 70 rotation 0 fill none outline CMYK(0,100,100,0) 1\n", p1[1]);
            Assert.Contains("\n  line 170 70 160 74.5 rotation 0 fill none outline CMYK(0,100,100,0) 1\n", p1[1]);
            Assert.Contains("\n  bitmap 80 110.5 160 74.5 rotation 0 fill none outline none 0\n    group 80 110.5 160 74.5 ", p1[1]);
            // The label joins the item's fields with \r\n and \t, which describe escapes.
            Assert.Contains(" \"C7—王记\\r\\n\\r\\n上海线\\r\\nSO-1\\r\\n2款\\t500【B-001】\\r\\n\" font 宋体 size 20 ", p1[1]);
            Assert.Contains("\n      bitmap 136 103.3 160 79.3 rotation 0 file " + dir + "\\tmpQRCode.jpg ", p1[1]);
            Assert.Contains("\n  group 50 41.5 650 40 rotation 0 ", p1[1]);
            // Only one red frame on P1's front although two groups sit there; the one at 50 41.5
            // stays a group.
            Assert.Equal(1, count(p1[1], "\n  rectangle [^\n]* CMYK\\(0,100,100,0\\) 1"));
            Assert.Contains("\n  bitmap 120 140.5 200 104.5 ", p1[2]);

            Assert.Equal(2, count(p2[1], "\n  rectangle [^\n]* CMYK\\(0,100,100,0\\) 1"));
            Assert.Contains("\"C8—李记", p2[1]);
            // Two framed items on P2's front, but only one gets a QR code bitmap.
            Assert.Equal(1, count(p2[1], "tmpQRCode"));
        }

        [Fact]
        public void work_order_has_a_row_for_each_artwork_item_and_a_new_page_past_the_bottom()
        {
            output(18);
            string[] p1 = pages("工单_P1.pdf"), p2 = pages("工单_P2.pdf");

            Assert.Contains("\n  text 162.6 280.6 211.976 274.1 rotation 0 \"B-001【前】\"", p1[1]);
            Assert.Contains("\"急\"", p1[1]);
            Assert.DoesNotContain("\"样\"", p1[1]);
            Assert.Contains("\n  bitmap 162.6 271.9 203.6 230.9 rotation 0 file ", p1[1]);
            Assert.Equal(new[] { "1" }, rows(p1[1]));
            Assert.Contains("\n  text 20.3 196.3 46.8 186.3 rotation 0 \"SO-1\"", p1[1]);
            Assert.Contains("\n  text 46.8 196.3 135.4 186.3 rotation 0 \"card\"", p1[1]);

            Assert.Contains("\"样\"", p2[1]);
            Assert.DoesNotContain("bitmap", p2[1]);
            Assert.Equal(3, p2.Length);
            // P2's first work order page holds rows 1 to 18 and the next page starts at row 19.
            Assert.Equal(Enumerable.Range(1, 18).Select(n => n.ToString()), rows(p2[1]));
            Assert.StartsWith("2 210 x 297\n  text 13.2 270.6 20.3 260.6 rotation 0 \"19\"", p2[2]);
            Assert.Contains("\n  text 13.2 255.6 200 244.3 rotation 0 \"印单人：", p2[2]);
        }

        [Fact]
        public void a_bare_output_file_name_puts_the_three_files_in_the_working_folder()
        {
            // Removing dir + "/out/" from the input leaves bare output names, so the files are
            // looked for in dir itself.
            Program.outputPackages(StubApplication.start(), Program.readPackages(json(1).Replace(dir + "/out/", "")));

            foreach (string file in new[] { "P2.pdf", "蒙版_P2.pdf", "工单_P2.pdf" })
                Assert.StartsWith("author 俊浦印务", File.ReadAllText(Path.Combine(dir, file)));
        }
    }
}
