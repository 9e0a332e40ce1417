/*
 * Sets up each plating test: the constructor makes a fresh temporary folder and makes it the
 * process's current directory, and json writes three artwork files there and returns the plate
 * description as a JSON string. Dispose leaves the folder and deletes the whole temporary tree.
 * json builds its artwork paths from dir, so it relies on the constructor having run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;

namespace CorelDrawPlating.Tests
{
    /// <summary>
    /// A plate.json of two press sheets, P1 (duplex) and P2, and the artwork files that it names:
    /// "card", an artwork item of three pages on P1, P1 and P2 from a two-page PDF; a "line" entry
    /// on P1; and flyers without an order number, from a file that is no PDF. Each test runs in a
    /// new empty working folder, dir, whose parent also takes the QR image that the program saves
    /// with a backslash.
    /// </summary>
    public class Plate : IDisposable
    {
        /// <summary>
        /// The random name keeps runs apart; the extra "work" level gives the folder a parent that
        /// Dispose deletes as one.
        /// </summary>
        protected readonly string dir = Path.Combine(Path.GetTempPath(), "plating_" + Path.GetRandomFileName(), "work");

        public Plate()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            // Moves out first, as Windows won't delete a process's current directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            // Deletes the plating_ parent with everything under it, the QR image included.
            Directory.Delete(Path.GetDirectoryName(dir), true);
        }

        protected string json(int flyers, string flyer_package = "P2")
        {
            File.WriteAllText(dir + "/card.pdf", "%PDF-1.4\n<< /Type /Pages /Count 2 >>\n<< /Type /Page >>\n<< /Type /Page >>\n");
            File.WriteAllText(dir + "/line.pdf", "%PDF-1.4\n<< /Type /Page >>\n");
            File.WriteAllText(dir + "/flyer.cdr", "artwork");
            Dictionary<string, object> items = new Dictionary<string, object>();
            // Each per-page array holds one entry a page: three for card, whose third page goes to
            // P2 on plate B-002.
            items["card"] = new
            {
                page = 3, location = dir + "/card.pdf", file_name = "card.pdf", is_rep = false,
                package_id = new[] { "P1", "P1", "P2" }, plate_id = new[] { "B-001", "B-001", "B-002" },
                position = new[] { new[] { 10.0, 20.0 }, new[] { 30.0, 40.0 }, new[] { 5.0, 5.0 } },
                size = new[] { new[] { 50.0, 30.0 }, new[] { 50.0, 30.0 }, new[] { 50.0, 30.0 } },
                rotate = new[] { false, true, false },
                custom_id = "C7", custom_name = "王记", logistics_route_abb = "华东", logistics_route = "上海线",
                order_num = "SO-1", kuansu = "2", amount = "500", cutedhg = "覆膜", ship_mode = "快递",
            };
            items["line"] = new
            {
                page = 1, location = dir + "/line.pdf", is_rep = false, package_id = new[] { "P1" },
                position = new[] { new[] { 0.0, 0.0 } }, size = new[] { new[] { 300.0, 1.0 } }, rotate = new[] { false },
            };
            // With flyers at 0 no flyer entries are written; otherwise they are keyed flyer1,
            // flyer2 and so on, all on flyer_package.
            for (int n = 1; n <= flyers; n++)
                items["flyer" + n] = new
                {
                    page = 1, location = dir + "/flyer.cdr", file_name = "flyer" + n + ".cdr", is_rep = false,
                    package_id = new[] { flyer_package }, plate_id = new[] { "B-002" },
                    position = new[] { new[] { 100.0, 100.0 } }, size = new[] { new[] { 40.0, 20.0 } }, rotate = new[] { false },
                    custom_id = "C8", custom_name = "李记", logistics_route_abb = "", logistics_route = "",
                    order_num = "", kuansu = "1", amount = "100", cutedhg = "", ship_mode = "",
                };
            Dictionary<string, object> packages = new Dictionary<string, object>();
            // P1 is duplex with info_ji and info_qian set; P2 is single-sided, with an empty
            // plate_id and only info_yang set.
            packages["P1"] = package("P1", dir, new[] { 700.0, 500 }, new[] { 50.0, 40 }, new[] { 2.0, 1.5 }, true, "B-001", true);
            packages["P2"] = package("P2", dir, new[] { 500.0, 400 }, new[] { 20.0, 30 }, new[] { 1.0, 1 }, false, "", false);
            return JsonMapper.ToJson(new { items, packages });
        }

        object package(string id, string dir, double[] size, double[] area_loc, double[] area_scale, bool duplex, string plate_id, bool info)
        {
            return new
            {
                id = new[] { id }, size, area_size = new[] { 400.0, 300 }, area_loc, area_scale,
                gripper = new[] { id + " front grip", id + " back grip" }, duplex_print = duplex,
                output_file_name = dir + "/out/" + id + ".pdf", plate_id, plate_name = "大版" + id, plate_type = "四色",
                plate_size = "1030x790", plate_num = "4", plating_num = "1000", machine = "海德堡", paper_type = "铜版纸",
                total_ship_mode = "快递", total_cutedhg = "裁切", info_ji = info, info_qian = info, info_yang = !info,
            };
        }
    }
}
