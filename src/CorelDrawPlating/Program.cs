/*
 * Reads a print-layout file and has CorelDRAW build press sheets from it over COM. Main parses
 * plate.json from the working directory. readPackages turns the JSON into Package objects keyed by
 * id, with each Item attached to every package its pages name. outputPackages then opens each
 * item's source file and pastes its pages into the matching package. For every package it
 * publishes three PDFs in turn: the press sheet, a proof mask with rasterised artwork, slot frames
 * and per-item labels, and an A4 work order listing the products. drawYaoKou adds colour swatches
 * and gripper text to both sheet documents, and the host application is quit only after every
 * package has been published.
 */
using Corel.Interop.VGCore;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using LitJson;
using QRCoder;

namespace CorelDrawPlating
{
    class Program
    {
        /// <summary>
        /// Runs the whole job in one fixed sequence and never reads args: check the cutoff, parse
        /// the layout, end running CorelDRAW processes, start a COM instance, then publish every
        /// package. Any parse or COM failure propagates as an unhandled exception and ends the run.
        /// </summary>
        static void Main(string[] args)
        {
            DateTime dt = DateTime.Now;

            // Main returns without doing anything once the current local time is later than a
            // fixed cutoff. The cutoff is midnight at the start of its day, so that whole day
            // already counts as past.
            DateTime end_time = new DateTime(2023, 10, 30);
            if (dt > end_time)
                return;

            //读取外部文件
            string json_text = File.ReadAllText("plate.json");
            // Parsing happens before the kill loop below. A malformed file, a missing key or a
            // non-numeric value therefore throws here and leaves running CorelDRAW processes
            // untouched. The file path is relative, so it resolves against the working directory.
            Dictionary<string, Package> packages = readPackages(json_text);

            //开始排版
            Process[] processes= Process.GetProcesses();
            foreach (Process process in processes)
            {
                // This is a substring test on the process name, so every process whose name
                // contains the text is killed. WaitForExit blocks until each one has gone. Unsaved
                // work in those instances is lost.
                if (process.ProcessName.Contains("CorelDRW"))
                {
                    Console.WriteLine("正在结束CorelDraw进程...");
                    process.Kill();
                    process.WaitForExit();           //添加等待进程结束代码
                }
            }

            // Activation goes through a fixed CLSID and the result is cast to the CorelDRAW
            // Application interface. If the class cannot be created, CreateInstance throws and
            // nothing is published.
            Corel.Interop.CorelDRAW.Application cdr = (Corel.Interop.CorelDRAW.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("F3150002-2C6D-4630-B100-8F6EE502AF96")));
            cdr.Visible = true;
            // outputPackages ends by calling Quit on this instance, so Main does no cleanup of its
            // own.
            outputPackages(cdr, packages);
        }

        /// <summary>
        /// Reads the plate.json text into press sheets, each holding the items whose pages name it.
        /// </summary>
        internal static Dictionary<string, Package> readPackages(string json_text)
        {
            // Both jd_root["items"] and jd_root["packages"] are enumerated as key/value pairs
            // below, so each must be a JSON object rather than an array.
            JsonData jd_root = JsonMapper.ToObject(json_text);

            //初始化单元容器
            HashSet<Item> item_set = new HashSet<Item>();

            //初始化大版容器
            Dictionary<string, Package> packages = new Dictionary<string, Package>();

            //初始化大版
            Console.WriteLine("正在读入拼版配置数据...");
            //读取item大版数据
            foreach (KeyValuePair<string, JsonData> item_content in jd_root["items"])
            {
                JsonData item_value = item_content.Value;
                string item_key = item_content.Key;

                //多页方案
                int page_count = int.Parse(item_value["page"].ToString());

                // Every per-page array is sized by the page count and filled at the same index i
                // in the loop below. The JSON arrays package_id, position, size, rotate and (for
                // products) plate_id must therefore each hold at least that many entries. For
                // reserved keys item_plateIds stays all null.
                DoublePair[] item_size = new DoublePair[page_count];
                DoublePair[] item_poss = new DoublePair[page_count];
                string item_location = item_value["location"].ToString();
                string[] item_plateIds = new string[page_count];
                string[] package_ids = new string[page_count];

                // Stays null for reserved keys. outputPackages uses that null to leave those
                // entries out of the work-order table.
                string file_name = null;

                // Only the three reserved keys line, mid_line and outline are special. They carry
                // geometry but no file name, plate ids or order fields, and any other key is
                // treated as a product.
                if (item_key != "line" && item_key != "mid_line" && item_key != "outline")
                {
                    //名称
                    file_name = item_value["file_name"].ToString();
                }

                //是否旋转文件90度
                
                bool[] item_rotates = new bool[page_count];
                //是否重复拼版
                bool item_isRep = bool.Parse(item_value["is_rep"].ToString());

                // Worked example: page 2, package_id ["A","B"], position [[10,20],[200,20]]. Index
                // 0 then goes to package A at (10,20) and index 1 to package B at (200,20), and
                // both pages share this one Item.
                for (int i = 0; i < page_count; i++)
                {
                    // Pages of one item may go to different packages. outputPackages later places only
                    // the pages whose id matches the package being built.
                    string item_package_id = item_value["package_id"][i].ToString();

                    if (item_key != "line" && item_key != "mid_line" && item_key != "outline")
                    {
                        //版
                        string item_plateId = item_value["plate_id"][i].ToString();
                        // Read per page, so the label of each placed page can show its own plate
                        // id.
                        item_plateIds[i] = item_plateId;
                    }

                    //排版位置坐标，相对于包
                    double item_pos_x = double.Parse(item_value["position"][i][0].ToString());
                    double item_pos_y = double.Parse(item_value["position"][i][1].ToString());
                    //产品大小
                    double item_size_x = double.Parse(item_value["size"][i][0].ToString());
                    double item_size_y = double.Parse(item_value["size"][i][1].ToString());

                    //是否文件旋转90°
                    bool rotate = bool.Parse(item_value["rotate"][i].ToString());
                    // Positions and sizes are stored unscaled, in layout units. outputPackages
                    // applies the package's area scale and origin only when it places them.
                    item_poss[i] = new DoublePair(item_pos_x, item_pos_y);
                    item_size[i] = new DoublePair(item_size_x, item_size_y);
                    item_rotates[i] = rotate;
                    package_ids[i] = item_package_id;
                }
                // All per-page arrays are passed in the same index order. outputPackages depends
                // on this when it reads _package_ids[i], _poss[i], _sizes[i], _rotates[i] and
                // _plate_ids[i] together for one page.
                Item item = new Item(package_ids, item_plateIds, file_name, item_location, item_size, item_poss, item_rotates, item_isRep);

                if (item_key != "line" && item_key != "mid_line" && item_key != "outline")
                {
                    // These label and work-order fields are read only for product items. Some JSON
                    // keys differ from the field names: logistics_route_abb feeds _p3_grade and
                    // kuansu feeds _p6_kuanshu. outputPackages draws a label only when
                    // _p1_custom_id is non-null.
                    item._p1_custom_id = item_value["custom_id"].ToString();
                    item._p2_custom_name = item_value["custom_name"].ToString();
                    item._p3_grade = item_value["logistics_route_abb"].ToString();
                    item._p4_rout = item_value["logistics_route"].ToString();
                    item._p5_order_num = item_value["order_num"].ToString();
                    item._p6_kuanshu = item_value["kuansu"].ToString();
                    item._p7_amount = item_value["amount"].ToString();
                    item._pc5_cutedhg = item_value["cutedhg"].ToString();
                    item._pc6_ship_mode = item_value["ship_mode"].ToString();
                }
                // Items are only collected at this point. They are attached to packages after the
                // packages loop has filled the dictionary, because the lookup at that step needs
                // every package to exist.
                item_set.Add(item);
            }

            //默认大版
            foreach (KeyValuePair<string, JsonData> package_content in jd_root["packages"])
            {
                JsonData package_value = package_content.Value;

                //大版尺寸
                string package_id = package_value["id"][0].ToString();
                // The id field is an array and only its first element becomes the dictionary key.
                // size, area_size, area_loc and area_scale are each [x, y] pairs of numbers.
                double package_width = double.Parse(package_value["size"][0].ToString());
                double package_height = double.Parse(package_value["size"][1].ToString());
                double package_ava_width = double.Parse(package_value["area_size"][0].ToString());
                double package_ava_height = double.Parse(package_value["area_size"][1].ToString());
                double package_ax = double.Parse(package_value["area_loc"][0].ToString());
                double package_ay = double.Parse(package_value["area_loc"][1].ToString());
                double package_scale_x = double.Parse(package_value["area_scale"][0].ToString());
                double package_scale_y = double.Parse(package_value["area_scale"][1].ToString());
                // gripper must hold two texts. drawYaoKou prints index 0 on the front page, and
                // index 1 on the back page when duplex_print is true.
                string package_gripper_page0 = package_value["gripper"][0].ToString();
                string package_gripper_page1 = package_value["gripper"][1].ToString();
                // duplex_print decides whether outputPackages adds a second page to the sheet and
                // mask documents and sends odd item pages there.
                bool package_duplex = bool.Parse(package_value["duplex_print"].ToString());
                //大版名称
                string output_file_name = package_value["output_file_name"].ToString();

                // setAvaliableArea receives the printable area's size, origin and x/y scale.
                // outputPackages places items with _ax, _ay, _scale_x and _scale_y, and drawYaoKou
                // uses _ax, _ay and _width.
                Package package = new Package(package_id, output_file_name, package_width, package_height, package_duplex);
                package.setAvaliableArea(package_ava_width, package_ava_height, package_ax, package_ay, package_scale_x, package_scale_y);
                package._gripper[0] = package_gripper_page0;
                package._gripper[1] = package_gripper_page1;

                package._plate_id=package_value["plate_id"].ToString();
                package._plate_name = package_value["plate_name"].ToString();
                package._plate_type = package_value["plate_type"].ToString();
                package._plate_size = package_value["plate_size"].ToString();
                package._plate_num = package_value["plate_num"].ToString();
                package._plating_num = package_value["plating_num"].ToString();
                package._machine = package_value["machine"].ToString();
                package._paper_type = package_value["paper_type"].ToString();
                package._total_ship_mode = package_value["total_ship_mode"].ToString();
                package._total_cutedhg = package_value["total_cutedhg"].ToString();
                package._info_ji = bool.Parse(package_value["info_ji"].ToString());
                package._info_qian = bool.Parse(package_value["info_qian"].ToString());
                package._info_yang = bool.Parse(package_value["info_yang"].ToString());

                // Add throws ArgumentException when two packages share the same first id, so
                // package ids must be unique.
                packages.Add(package_id, package);
            }
            //为大版添加产品
            foreach (var item in item_set)
            {
                // Indexing the dictionary throws KeyNotFoundException when an item page names a
                // package id that no package defines.
                foreach (string package_id in item._package_ids)
                {
                    packages[package_id]._items.Add(item);
                }
            }
            return packages;
        }

        /// <summary>
        /// Writes the press sheet, proof mask and work order of every package, then quits the host.
        /// </summary>
        internal static void outputPackages(Corel.Interop.CorelDRAW.Application cdr, Dictionary<string, Package> packages)
        {
            Console.WriteLine(String.Format("总共有{0}个大版。", packages.Count));
            // Each package is built and published completely before the next one starts. Quit runs
            // only after this loop, so an exception in one package leaves CorelDRAW running with
            // that package's documents still open.
            foreach (Package package in packages.Values)
            {


                Console.WriteLine("正在输出大版:" + package._output_file_name);

                // Each package gets its own options object with a CMYK colour context. All three
                // documents below are created from it, so pasted artwork, swatches and labels
                // share the same colour setup.
                StructCreateOptions opts = cdr.CreateStructCreateOptions();
                opts.ColorContext = cdr.CreateColorContext2("ISO Coated v2 (ECI)", clrRenderingIntent.clrRenderRelative, clrColorModel.clrColorModelCMYK);

                // One package produces three documents: the press sheet, a proof mask of the same
                // size, and the work order. All three stay open until they are published and
                // closed at the end of this package's iteration.
                Document package_doc = cdr.CreateDocumentEx(opts);
                Document package_mask_doc = cdr.CreateDocumentEx(opts);
                Document package_work_doc = cdr.CreateDocumentEx(opts);

                // The fraction of a slot's width and height used as the inset between the slot
                // frame and its label in the mask document.
                double txt_ratio_x = 0.1, txt_ratio_y = 0.1;
                package_doc.Unit = cdrUnit.cdrMillimeter;
                // Units are switched to millimetres before sizing. Package _width and _height and
                // every coordinate used below are therefore read as millimetres.
                package_doc.Pages[1].SetSize(package._width, package._height);

                package_mask_doc.Unit = cdrUnit.cdrMillimeter;
                package_mask_doc.Pages[1].SetSize(package._width, package._height);

                package_work_doc.Unit = cdrUnit.cdrMillimeter;
                // 210 by 297 is an A4 portrait page. All work-order coordinates below are measured
                // on it, with y growing upward from the bottom edge, which is why rows are placed
                // at 297 minus an offset.
                package_work_doc.Pages[1].SetSize(210, 297);
                // Duplex packages get a second page in both sheet documents. Odd item page indexes
                // are pasted there, and drawYaoKou draws the back-side marks there.
                if (package._duplex)
                {
                    package_doc.AddPagesEx(1, package._width, package._height);
                    package_mask_doc.AddPagesEx(1, package._width, package._height);
                }
                // Each pass opens one source file, copies from it every page that belongs to this
                // package, and closes it at the end of the pass.
                foreach (Item item in package._items)
                {
                    //打开文档
                    string location = item._location;
                    Console.WriteLine("正在拼接：" + location);
                    Document item_doc = cdr.OpenDocument(location);
                    item_doc.Unit = cdrUnit.cdrMillimeter;
                    //复制-粘贴
                    //每页内容
                    int item_doc_pages_len = item_doc.Pages.Count;
                    // Records which source pages already received their guide frame. It is indexed
                    // by source page, not item page, because several item pages can wrap onto one
                    // source page.
                    bool[] page_explore = new bool[item_doc_pages_len];
                    int page_len = item.pages_count;
                    Shape source_shape = null;
                    for (int i = 0; i < page_len; i++)
                    {
                        // Item pages wrap over the source document's pages. With 4 item pages and
                        // a 2-page source file, i = 0, 1, 2, 3 map to pages 1, 2, 1, 2. A source
                        // file with no pages makes the modulo throw DivideByZeroException.
                        int pageId = i % item_doc_pages_len + 1;

                        // pageId is computed before this check, so skipped pages still count in
                        // the wrap. Only pages whose package id equals this package are placed
                        // here; the others are placed when their own package is built.
                        if (package._package_id != item._package_ids[i])
                            continue;
                        double item_pos_x = item._poss[i].x, item_pos_y = item._poss[i].y, item_width = item._sizes[i].x, item_height = item._sizes[i].y;

                        bool item_rotate = item._rotates[i];

                        Page page = item_doc.Pages[pageId];
                        page.Activate();
                        //计算参考线（辅助时，不参与使用）
                        if (!page_explore[pageId - 1])
                        {
                            // The frame spans the origin to the item's width and height and is
                            // grouped with the page's artwork below. The group's extent therefore
                            // includes a box of exactly the item size. When the item is rotated
                            // the frame is drawn height by width, so after the 90 degree turn at
                            // placement it is width by height.
                            Shape guide_line = null;
                            if (!item_rotate)
                                guide_line = page.Layers[2].CreateRectangle(0, item_height, item_width, 0, 0);
                            else
                                guide_line = page.Layers[2].CreateRectangle(0, item_width, item_height, 0, 0);
                            guide_line.Outline.Width = 0;
                            page_explore[pageId - 1] = true;
                        }

                        //获得源图
                        source_shape = page.Shapes.All().Group();
                        //复制源图
                        source_shape.Copy();
                        //复制到工作文件
                        Layer package_layer;


                        // The Copy above goes through the system clipboard. Each Paste below puts
                        // that same content into both the sheet layer and the mask layer.
                        Shape package_shape;
                        Layer package_mask_layer;
                        Shape package_mask_shape;
                        // In duplex packages odd item page indexes go to the back page and even
                        // ones to the front: i = 0 front, i = 1 back, i = 2 front. Non-duplex
                        // packages put every page on the front.
                        if (package._duplex && i % 2 == 1)
                        {
                            //反面区
                            package_layer = package_doc.Pages[2].Layers[2];
                            package_mask_layer = package_mask_doc.Pages[2].Layers[2];

                        }
                        else
                        {
                            //正面区
                            package_layer = package_doc.Pages[1].Layers[2];
                            package_mask_layer = package_mask_doc.Pages[1].Layers[2];


                        }



                        package_layer.Activate();
                        package_shape = package_layer.Paste();
                        // Rotation is applied before SetSize, so the target width and height below
                        // refer to the already rotated shape.
                        if (item_rotate)
                        {
                            package_shape.Rotate(90);

                        }

                        // Converts layout to sheet millimetres. The size is multiplied by the area
                        // scale. The top-left corner is the layout x plus the area origin, and the
                        // layout top edge (pos_y + height) plus the origin, with y growing upward.
                        // Example: pos (10,20), size (90,54), scale 1, origin (5,15) gives left
                        // 15, top 89, right 105, bottom 35.
                        double loc_item_width = item_width * package._scale_x, loc_item_height = item_height * package._scale_y;
                        //调整大小
                        double item_locx = item_pos_x * package._scale_x + package._ax, item_locy = (item_pos_y + item_height) * package._scale_y + package._ay;
                        double item_locxx = item_locx + loc_item_width, item_locyy = item_locy - loc_item_height;
                        package_shape.SetSize(loc_item_width, loc_item_height);
                        package_shape.SetPositionEx(cdrReferencePoint.cdrTopLeft, item_locx, item_locy);

                        // The mask copy repeats the same paste, rotation, size and position as the
                        // sheet copy, so the two line up slot for slot.
                        package_mask_layer.Activate();
                        package_mask_shape = package_mask_layer.Paste();

                        if (item_rotate)
                            package_mask_shape.Rotate(90);

                        package_mask_shape.SetSize(loc_item_width, loc_item_height);
                        package_mask_shape.SetPositionEx(cdrReferencePoint.cdrTopLeft, item_locx, item_locy);

                        // Only items whose _p1_custom_id is non-null get a frame and label.
                        // readPackages fills that field only for keys other than line, mid_line
                        // and outline.
                        if (item._p1_custom_id != null)
                        {

                            // ConvertToBitmapEx returns a new shape, so the variable is
                            // reassigned. From here on the mask holds a 200 dpi RGB raster of the
                            // artwork instead of its vectors.
                            package_mask_shape = package_mask_shape.ConvertToBitmapEx(cdrImageType.cdrRGBColorImage, false, false, 200, cdrAntiAliasingType.cdrNormalAntiAliasing, true, false, 95);

                            // The frame covers the slot's exact bounds, from its computed top-left
                            // corner to its bottom-right corner.
                            Shape mask = package_mask_layer.CreateRectangle(item_locx, item_locy, item_locxx, item_locyy, 0, 0, 0, 0);

                            mask.Outline.Width = 1;
                            mask.Outline.Color = cdr.CreateCMYKColor(0, 100, 100, 0);

                            // The label box is inset by 10% of the slot on each side. For a 90 by
                            // 54 slot at (15,89), the inset is 9 by 5.4 and the inner box runs
                            // from (24, 83.6) to (96, 40.4).
                            double mask_unitx = loc_item_width * txt_ratio_x, mask_unity = loc_item_height * txt_ratio_y;

                            double mask_posx = item_locx + mask_unitx, mask_posy = item_locy - mask_unity;
                            double mask_posxx = item_locxx - mask_unitx, mask_posyy = item_locyy + mask_unity;





                            // Four strokes join each slot corner to the matching inner-box corner:
                            // top-left, top-right, bottom-left and bottom-right in that order.
                            Shape vLine_l = package_mask_layer.CreateLineSegment(item_locx, item_locy, mask_posx, mask_posy);
                            Shape vLine_r = package_mask_layer.CreateLineSegment(item_locxx, item_locy, mask_posxx, mask_posy);

                            Shape hLine_l = package_mask_layer.CreateLineSegment(item_locx, item_locyy, mask_posx, mask_posyy);

                            Shape hLine_r = package_mask_layer.CreateLineSegment(item_locxx, item_locyy, mask_posxx, mask_posyy);


                            vLine_l.Outline.Width = 1;
                            vLine_l.Outline.Color = cdr.CreateCMYKColor(0, 100, 100, 0);


                            vLine_r.Outline.Width = 1;
                            vLine_r.Outline.Color = cdr.CreateCMYKColor(0, 100, 100, 0);



                            hLine_l.Outline.Width = 1;
                            hLine_l.Outline.Color = cdr.CreateCMYKColor(0, 100, 100, 0);



                            hLine_r.Outline.Width = 1;
                            hLine_r.Outline.Color = cdr.CreateCMYKColor(0, 100, 100, 0);






                            //用来控制字体比例 约等于 水平分辨率/垂直分辨率

                            double txt_ratio_width = loc_item_width / loc_item_height;

                            // The main text holds the customer id and name, a blank line, the
                            // route, the order number, and finally the style count with the amount
                            // and this page's plate id in brackets.
                            string context1 = item._p1_custom_id + "—" + item._p2_custom_name + "\r\n\r\n" +
                                                item._p4_rout + "\r\n" +
                                                item._p5_order_num + "\r\n" +
                                                item._p6_kuanshu + "款\t" + item._p7_amount + "【" + item._plate_ids[i] + "】\r\n";

                            // _p3_grade holds the JSON logistics_route_abb value. It is printed on
                            // its own, right-aligned, in the canvas's top-right strip.
                            string context2 = item._p3_grade;

                            // txt_ratio_width is the slot's width-to-height ratio. The label
                            // canvas is 100 high and 100 times that ratio wide, the same aspect as
                            // the inner box, so the final resize scales it evenly. For 90 by 54,
                            // the ratio is 1.667, the canvas is 166.7 by 100, and the inner box 72
                            // by 43.2 keeps 1.667. The uniform fill gives the later bitmap a solid
                            // background behind the text.
                            Shape block = package_mask_layer.CreateRectangle(0, 0, 100 * txt_ratio_width, -100, 0, 0, 0, 0);

                            block.Outline.Width = 0;
                            block.Fill.ApplyUniformFill(cdr.CreateCMYKColor(0, 0, 0, 0));

                            // Canvas layout, with x scaled by the ratio and y running down from 0
                            // to -100: the main text fills the left 70 by 70, the grade text the
                            // top-right 30 by 20, and the file name the bottom 30. Font sizes are
                            // fixed, so only the final resize sets their printed size.
                            Shape txt_art = package_mask_layer.CreateParagraphTextWide(0, 0, 70 * txt_ratio_width, -70, context1, cdrTextLanguage.cdrLanguageNone,
                                cdrTextCharSet.cdrCharSetMixed, "宋体",20.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrMixedAlignment);

                            Shape txt_art2 = package_mask_layer.CreateParagraphTextWide(70 * txt_ratio_width, 0, 100 * txt_ratio_width, -20, context2, cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed
                            , "宋体", 20.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrRightAlignment);

                            //副订号放在单元选中范围之外
                            string context = item._file_name;
                            Shape viceArt = package_mask_layer.CreateParagraphTextWide(0, -70, 100 * txt_ratio_width, -100, context, cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 12.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrMixedAlignment);

                            // Collects every label part so that they can be grouped and rasterised
                            // as one shape.
                            ShapeRange shapes = cdr.CreateShapeRange();
                            shapes.Add(block);
                            shapes.Add(txt_art);
                            shapes.Add(txt_art2);
                            shapes.Add(viceArt);

                            //QR插入
                            if (item._p5_order_num != null && item._p5_order_num != "")
                            {
                                //插入一个二维码
                                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                                // The order number is the QR payload, at medium error correction.
                                // GetGraphic(10) draws 10 pixels per module, and the image is
                                // scaled again after import.
                                QRCodeData qrCodeData = qrGenerator.CreateQrCode(item._p5_order_num, QRCodeGenerator.ECCLevel.M);
                                QRCode qrCode = new QRCode(qrCodeData);
                                System.Drawing.Bitmap qrCodeImage = qrCode.GetGraphic(10);
                                String localPath = System.Environment.CurrentDirectory;
                                // The image is passed to CorelDRAW through one fixed file name in
                                // the working directory. That file is overwritten for every
                                // labelled item and again for the work order, and Import reads it
                                // back into the mask layer.
                                qrCodeImage.Save(localPath + "\\tmpQRCode.jpg");
                                qrCodeImage.Dispose();
                                qrCode.Dispose();
                                qrGenerator.Dispose();

                                package_mask_layer.Import(localPath + "\\tmpQRCode.jpg");
                                // Relies on Import leaving the newly imported picture as the
                                // document's active shape.
                                Shape qrcode_shape = package_mask_doc.ActiveShape;
                                // Both sides are 30 times the ratio, so the code stays square on
                                // the canvas. With ratio 1.667 it is 50 by 50 and starts at x
                                // 116.7, reaching the canvas's right edge at 166.7.
                                qrcode_shape.SetSize(30 * txt_ratio_width, 30 * txt_ratio_width);
                                qrcode_shape.SetPosition(70 * txt_ratio_width, -20);
                                shapes.Add(qrcode_shape);
                            }

                            Shape label = shapes.Group();
                            // ConvertToBitmap returns a new shape, so label is reassigned. The label
                            // becomes one 200 dpi bitmap.
                            label = label.ConvertToBitmap(24, false, true, true, 200, cdrAntiAliasingType.cdrNormalAntiAliasing, true,false, false, 95);
                            // The bitmap is placed at the inner box's top-left, then resized to
                            // the inner box, which is 0.8 of the slot each way.
                            label.SetPosition(mask_posx, mask_posy);
                            label.SetSize(mask_posxx - mask_posx, mask_posy - mask_posyy);

                        }

                    }

                



                //拼版文档字体：宋体，20号

                item_doc.Close();

                }


            // Called for both sheet documents after all items are placed. The swatches and gripper
            // text then appear on the printed sheet and on the proof mask alike.
            drawYaoKou(package_doc, cdr, package);
            drawYaoKou(package_mask_doc, cdr, package);


            //施工单
            Layer work_layer= package_work_doc.Pages[1].Layers[2];
            work_layer.Activate();
            //日期信息识别




            DateTime now = DateTime.Now;
            // ToString() without arguments uses the current culture's default date and time
            // format.
            string time_context = now.ToString();
            // DayOfWeek counts Sunday as 0, so it is remapped to 7 to index the Monday-first name
            // array: Monday is 1 and Sunday is 7.
            int day_of_week_num = Convert.ToInt32(now.DayOfWeek);
            if (day_of_week_num == 0)
                day_of_week_num = 7;
            string[] Day = new string[] { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };
            string week_context =Day[day_of_week_num - 1];
            // The top strip splits the 210 mm width into seven 30 mm cells, and the weekday name
            // is printed in its own cell. Wednesday gives 3, so x runs from 60 to 90. 210 is a
            // multiple of 7, so the integer division is exact.
            Shape work_header_date = work_layer.CreateParagraphText(210*(day_of_week_num - 1)/7, 293.5,  210 * day_of_week_num / 7, 286.5,
                week_context, cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 12.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_header_time = work_layer.CreateParagraphText(13.2, 280.6, 68.1, 275.3,
                time_context, cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, null, 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_header = work_layer.CreateParagraphText(92.1, 280.6, 134.100, 272.100,
                "合版施工单", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 18.0f, cdrTriState.cdrTrue, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);
            //板号


            Shape work_header_plateid = work_layer.CreateParagraphText(162.6, 280.6, 211.976, 274.1,
                package._plate_id+ (package._info_qian ? "【前】": ""), cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 14.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);

            // The plate-id text gets a uniform fill. A bracketed suffix is appended when the
            // package's info_qian flag is set.
            work_header_plateid.Fill.ApplyUniformFill(cdr.CreateCMYKColor(0, 100, 100, 10));

            // Optional badges: info_ji draws a circled character at x 143.3 to 152.3, and
            // info_yang draws another at 152 to 161. Both use the same outline and text colour and
            // sit between the title and the plate id.
            if (package._info_ji)
            {
                Shape work_header_info_ji = work_layer.CreateEllipse(143.3, 280.6, 152.3, 271.6);
                work_header_info_ji.Outline.Color = cdr.CreateCMYKColor(55, 85, 0, 0);
                work_header_info_ji.Outline.Width = 0.3;
                Shape work_header_info_ji_txt = work_layer.CreateParagraphText(143.932, 279.556, 151.632, 271.556,
                "急", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 18.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);
                work_header_info_ji_txt.Fill.ApplyUniformFill(cdr.CreateCMYKColor(55, 85, 0, 0));
            }

            if (package._info_yang)
            {
                Shape work_header_info_yang = work_layer.CreateEllipse(152, 280.6, 161, 271.6);
                work_header_info_yang.Outline.Color = cdr.CreateCMYKColor(55, 85, 0, 0);
                work_header_info_yang.Outline.Width = 0.3;
                Shape work_header_info_yang_txt = work_layer.CreateParagraphText(150.923, 279.934, 161.923, 271.934,
                "样", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 18.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);
                work_header_info_yang_txt.Fill.ApplyUniformFill(cdr.CreateCMYKColor(55, 85, 0, 0));
            }
            //生成QR码
            if (package._plate_id != null && package._plate_id != "")
            {
                //插入一个二维码
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // The same QR steps as for item labels, this time encoding the plate id. It writes
                // to the same temporary file name, and the code is then sized to a 41 mm square at
                // the top right.
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(package._plate_id, QRCodeGenerator.ECCLevel.M);
                QRCode qrCode = new QRCode(qrCodeData);
                System.Drawing.Bitmap qrCodeImage = qrCode.GetGraphic(10);
                String localPath = System.Environment.CurrentDirectory;
                qrCodeImage.Save(localPath + "\\tmpQRCode.jpg");
                qrCodeImage.Dispose();
                qrCode.Dispose();
                qrGenerator.Dispose();

                work_layer.Import(localPath + "\\tmpQRCode.jpg");
                Shape qrcode_shape = package_work_doc.ActiveShape;
                qrcode_shape.SetSize(41, 41);
                qrcode_shape.SetPosition(162.6, 271.9);
            }


            //大版名称信息识别

            Shape work_body_package_name = work_layer.CreateParagraphText(13.2, 274.1, 162.2, 262.8,
                "大版名称:" + package._plate_name, cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 14.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);

            // Body lines are 11.3 mm rows stacked downward from 274.1 to 217.6, each spanning x
            // 13.2 to 162.2.
            Shape work_body_package_info1 = work_layer.CreateParagraphText(13.2, 262.8, 162.2, 251.5,
                "印刷：" + package._plate_type + "\t\t\t板材尺寸：" + package._plate_size + "\t\t板材张数：" + package._plate_num, cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 14.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);


            Shape work_body_package_info2 = work_layer.CreateParagraphText(13.2, 251.5, 162.2, 240.2,
                "印数：" + package._plating_num + "\t\t机台：" + package._machine, cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 14.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);

            Shape work_body_package_info3 = work_layer.CreateParagraphText(13.2, 240.2, 162.2, 228.9,
                "纸张：" + package._paper_type + "\t\t出货顺序：" + package._total_ship_mode, cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 14.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);

            Shape work_body_package_info4 = work_layer.CreateParagraphText(13.2, 228.9, 162.2, 217.6,
                "说明：" + package._total_cutedhg, cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 14.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);




            //产品表格信息识别
            double table_offset_y = 90.7;

            // The table starts 90.7 mm below the top edge, so the header row's top is at y 206.3.
            // Column edges are 13.2, 20.3, 46.8, 135.4, 149.5, 156.6, 177.8 and 204.3. Header text
            // boxes are 9.2 high inside 10 mm ruled cells.
            Shape work_table_header = work_layer.CreateParagraphText(13.2, 297 - table_offset_y, 20.3, 297 - table_offset_y - 9.2,
                 "序号", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_table_header_1_1 = work_layer.CreateParagraphText(20.3, 297 - table_offset_y, 46.8, 297 - table_offset_y - 9.2,
                 "销售单号", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_table_header_1_2 = work_layer.CreateParagraphText(46.8, 297 - table_offset_y, 46.8 + 88.6, 297 - table_offset_y - 9.2,
                 "产品名称", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_table_header_1_3 = work_layer.CreateParagraphText(46.8 + 88.6, 297 - table_offset_y, 46.8 + 88.6 + 14.1, 297 - table_offset_y - 9.2,
                 "数量", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_table_header_1_4 = work_layer.CreateParagraphText(46.8 + 88.6 + 14.1, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1, 297 - table_offset_y - 9.2,
                 "拼数", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_table_header_1_5 = work_layer.CreateParagraphText(46.8 + 88.6 + 14.1 + 7.1, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1 + 21.2, 297 - table_offset_y - 9.2,
                 "加工要求", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_table_header_2 = work_layer.CreateParagraphText(177.8, 297 - table_offset_y, 204.3, 297 - table_offset_y - 9.2,
               "出货方式", cdrTextLanguage.cdrLanguageNone,
               cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

            Shape work_table_rect_header = work_layer.CreateRectangle(13.2, 297 - table_offset_y, 20.3, 297 - table_offset_y - 10);
            work_table_rect_header.Outline.Width = 0.3;

            Shape work_table_rect_header_1_1 = work_layer.CreateRectangle(20.3, 297 - table_offset_y, 46.8, 297 - table_offset_y - 10);
            work_table_rect_header_1_1.Outline.Width = 0.3;
            Shape work_table_rect_header_1_2 = work_layer.CreateRectangle(46.8, 297 - table_offset_y, 46.8 + 88.6, 297 - table_offset_y - 10);
            work_table_rect_header_1_2.Outline.Width = 0.3;
            Shape work_table_rect_header_1_3 = work_layer.CreateRectangle(46.8 + 88.6, 297 - table_offset_y, 46.8 + 88.6 + 14.1, 297 - table_offset_y - 10);
            work_table_rect_header_1_3.Outline.Width = 0.3;
            Shape work_table_rect_header_1_4 = work_layer.CreateRectangle(46.8 + 88.6 + 14.1, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1, 297 - table_offset_y - 10);
            work_table_rect_header_1_4.Outline.Width = 0.3;
            Shape work_table_rect_header_1_5 = work_layer.CreateRectangle(46.8 + 88.6 + 14.1 + 7.1, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1 + 21.2, 297 - table_offset_y - 10);
            work_table_rect_header_1_5.Outline.Width = 0.3;
            Shape work_table_rect_header_2 = work_layer.CreateRectangle(46.8 + 88.6 + 14.1 + 7.1 + 21.2, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1 + 21.2 + 26.5, 297 - table_offset_y - 10);
            work_table_rect_header_2.Outline.Width = 0.3;
            // Numbers only the rows actually drawn, so skipped geometry entries leave no gaps in
            // the sequence.
            int item_len = 0;

            foreach (Item item in package._items)
            {
                // Items without a file name, which readPackages produces for the line, mid_line
                // and outline keys, are left out of the table.
                if(item._file_name== null)
                {
                    continue;
                }
                // The offset moves down 10 before each row is drawn, so the first product row's
                // top is at 297 - 100.7 = 196.3.
                table_offset_y += 10;
                item_len++;
                Shape work_len = work_layer.CreateParagraphText(13.2, 297 - table_offset_y, 13.2 + 7.1, 297 - table_offset_y - 10.0,
                    item_len.ToString(), cdrTextLanguage.cdrLanguageNone,
                    cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);
                Shape work_table_rect_padding = work_layer.CreateRectangle(13.2, 297 - table_offset_y, 20.3, 297 - table_offset_y - 10);
                work_table_rect_padding.Outline.Width = 0.3;

                Shape work_table_1_1 = work_layer.CreateParagraphText(20.3, 297 - table_offset_y, 46.8,  297 - table_offset_y - 10,
                   item._p5_order_num, cdrTextLanguage.cdrLanguageNone,
                   cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

                Shape work_table_rect_1_1 = work_layer.CreateRectangle(20.3, 297 - table_offset_y, 46.8, 297 - table_offset_y - 10);
                work_table_rect_1_1.Outline.Width = 0.3;
                // Split('.')[0] keeps only the text before the first dot, so "abc.v2.cdr" is shown
                // as "abc".
                Shape work_table_1_2 = work_layer.CreateParagraphText(46.8, 297 - table_offset_y, 46.8 + 88.6,  297 - table_offset_y - 10,
                  item._file_name.Split('.')[0], cdrTextLanguage.cdrLanguageNone,
                  cdrTextCharSet.cdrCharSetMixed, "宋体", 9.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

                Shape work_table_rect_1_2 = work_layer.CreateRectangle(46.8, 297 - table_offset_y, 46.8 + 88.6, 297 - table_offset_y - 10);
                work_table_rect_1_2.Outline.Width = 0.3;
                Shape work_table_1_3 = work_layer.CreateParagraphText(46.8 + 88.6, 297 - table_offset_y, 46.8 + 88.6 + 14.1,  297 - table_offset_y - 10,
                  item._p7_amount, cdrTextLanguage.cdrLanguageNone,
                  cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

                Shape work_table_rect_1_3 = work_layer.CreateRectangle(46.8 + 88.6, 297 - table_offset_y, 46.8 + 88.6 + 14.1, 297 - table_offset_y - 10);
                work_table_rect_1_3.Outline.Width = 0.3;
                // This column shows _p6_kuanshu, which readPackages reads from the JSON key
                // kuansu.
                Shape work_table_1_4 = work_layer.CreateParagraphText(46.8 + 88.6 + 14.1, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1,  297 - table_offset_y - 10,
                  item._p6_kuanshu, cdrTextLanguage.cdrLanguageNone,
                  cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

                Shape work_table_rect_1_4 = work_layer.CreateRectangle(46.8 + 88.6 + 14.1, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1, 297 - table_offset_y - 10);
                work_table_rect_1_4.Outline.Width = 0.3;
                Shape work_table_1_5 = work_layer.CreateParagraphText(46.8 + 88.6 + 14.1 + 7.1, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1 + 21.2,  297 - table_offset_y - 10,
                  item._pc5_cutedhg, cdrTextLanguage.cdrLanguageNone,
                  cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

                Shape work_table_rect_1_5 = work_layer.CreateRectangle(46.8 + 88.6 + 14.1 + 7.1, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1 + 21.2,  297 - table_offset_y - 10);
                work_table_rect_1_5.Outline.Width = 0.3;
                Shape work_table_2 = work_layer.CreateParagraphText(46.8 + 88.6 + 14.1 + 7.1 + 21.2, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1 + 21.2 + 26.5,  297 - table_offset_y - 10,
                  item._pc6_ship_mode, cdrTextLanguage.cdrLanguageNone,
                  cdrTextCharSet.cdrCharSetMixed, "宋体", 10.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrCenterAlignment);

                Shape work_table_rect_2 = work_layer.CreateRectangle(46.8 + 88.6 + 14.1 + 7.1 + 21.2, 297 - table_offset_y, 46.8 + 88.6 + 14.1 + 7.1 + 21.2 + 26.5,  297 - table_offset_y - 10);
                work_table_rect_2.Outline.Width = 0.3;

                //第一页结束,文件格式为PDF，超过当前页，创建新的页
                if (table_offset_y + 5 >= 297 - 30)
                {
                    // A new A4 page is added once the offset plus 5 reaches 267, that is, once the
                    // offset reaches 262. Starting from 90.7, that happens after the 18th row, at
                    // offset 270.7. The layer then switches to the new last page and the offset
                    // resets to 16.4, so the next row's top is at 270.6. Later pages repeat no
                    // header row.
                    package_work_doc.AddPagesEx(1, 210, 297);
                    work_layer = package_work_doc.Pages[package_work_doc.Pages.Count].Layers[2];
                    work_layer.Activate();
                    table_offset_y = 16.4;
                }
            }

            // The footer starts 15 mm below the last row's offset on whichever page is current,
            // and takes two 11.3 mm lines of signature fields.
            table_offset_y += 15;



            Shape work_footer = work_layer.CreateParagraphText(13.2, 297 - table_offset_y, 200, 297 - table_offset_y-11.3,
                "印单人：             生产主管：             制版人：          白料裁切：", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 14.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);

            Shape work_footer_2 = work_layer.CreateParagraphText(13.2, 297 - table_offset_y - 11.3, 200, 297 - table_offset_y - 11.3*2,
                "印数机长：            成品裁切：            打包：              理货：", cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, "宋体", 14.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrLeftAlignment);
            //确认输出文档
            package_doc.PDFSettings.Author = "俊浦印务";
            // A page range of 1 to the page count, together with pdfPageRange, publishes every
            // page, including the back page of duplex sheets.
            package_doc.PDFSettings.PageRange = string.Format("{0}-{1}", 1, package_doc.Pages.Count);
            package_doc.PDFSettings.PublishRange = pdfExportRange.pdfPageRange;
            // GetDirectoryName returns an empty string for a bare file name. In that case no
            // directory is created, and all three PDFs land in the working directory, because
            // Path.Combine with an empty directory returns the file name alone.
            string output_path = Path.GetDirectoryName(package._output_file_name);
            if (output_path != "" && !Directory.Exists(output_path))
                Directory.CreateDirectory(output_path);

            // The sheet PDF goes to the configured path unchanged. The mask and work-order PDFs
            // take its directory and its base name, each with its own fixed prefix and a .pdf
            // extension.
            package_doc.PublishToPDF(package._output_file_name);

            package_doc.Close();

            package_mask_doc.PDFSettings.Author = "俊浦印务";
            package_mask_doc.PDFSettings.PageRange = string.Format("{0}-{1}", 1, package_mask_doc.Pages.Count);
            package_mask_doc.PDFSettings.PublishRange = pdfExportRange.pdfPageRange;
            string output_path2 = Path.GetDirectoryName(package._output_file_name);
            // Example: an output of out/sheet1.pdf gives the mask file out/<prefix>sheet1.pdf,
            // whatever extension the original had.
            string output_path2_full = "蒙版_" + Path.GetFileNameWithoutExtension(package._output_file_name) + ".pdf";
            package_mask_doc.PublishToPDF(Path.Combine(output_path2, output_path2_full));
            package_mask_doc.Close();

            //施工单
            package_work_doc.PDFSettings.Author = "俊浦印务";
            package_work_doc.PDFSettings.PageRange = string.Format("{0}-{1}", 1, package_work_doc.Pages.Count);
            package_work_doc.PDFSettings.PublishRange = pdfExportRange.pdfPageRange;
            string output_path3_full = "工单_" + Path.GetFileNameWithoutExtension(package._output_file_name) + ".pdf";
            package_work_doc.PublishToPDF(Path.Combine(output_path2, output_path3_full));
            package_work_doc.Close();
        }
            //关闭软件
            cdr.Quit();
        }

        /// <summary>
        /// Draws gripper-edge marks on page 1, and on page 2 for duplex packages. Four 20 mm
        /// squares filled pure cyan, magenta, yellow and black each get a white letter, starting at
        /// the area's left edge _ax, and the gripper text follows in black to their right.
        /// Everything is centred at _ay / 2, halfway between the page bottom and the area origin.
        /// With _ax 10 and _ay 30, the squares cover x 10 to 90 and y 5 to 25.
        /// </summary>
        static void drawYaoKou(Document package_doc, Application cdr, Package package)
        {
            // Uses the first installed font whose name contains the target family name, and falls
            // back to the literal name when none matches. Only the gripper text uses this font;
            // the letters use a fixed font name.
            FontList fonts = cdr.FontList;
            string yaokou_ziti = "宋体";
            foreach (string str in fonts)
            {
                if (str.Contains("宋体"))
                {
                    yaokou_ziti = str;
                    break;
                }
            }

            Layer package_layer = package_doc.Pages[1].Layers[2];

            package_doc.Pages[1].Layers[2].Activate();

            Shape ya = package_layer.CreateRectangle(package._ax, package._ay / 2 + 10, package._ax + 20, package._ay / 2 - 10);
            ya.Outline.Width = 0;
            ya.Fill.ApplyUniformFill(cdr.CreateCMYKColor(100, 0, 0, 0));
            // Each letter is created at the origin and then centred on its square with
            // SetPositionEx, so its final place does not depend on the font's metrics.
            Shape ya_txt1 = package_layer.CreateArtisticText(0, 0, "C", cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed, "SimSun-ExtB", 42.0f);
            ya_txt1.SetPositionEx(cdrReferencePoint.cdrCenter, package._ax + 10, package._ay / 2);
            ya_txt1.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(true));

            Shape ya2 = package_layer.CreateRectangle(package._ax + 20, package._ay / 2 + 10, package._ax + 40, package._ay / 2 - 10);
            ya2.Outline.Width = 0;
            ya2.Fill.ApplyUniformFill(cdr.CreateCMYKColor(0, 100, 0, 0));
            Shape ya2_txt1 = package_layer.CreateArtisticText(0, 0, "M", cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed, "SimSun-ExtB", 42.0f);
            ya2_txt1.SetPositionEx(cdrReferencePoint.cdrCenter, package._ax + 30, package._ay / 2);
            ya2_txt1.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(true));

            Shape ya3 = package_layer.CreateRectangle(package._ax + 40, package._ay / 2 + 10, package._ax + 60, package._ay / 2 - 10);
            ya3.Outline.Width = 0;
            ya3.Fill.ApplyUniformFill(cdr.CreateCMYKColor(0, 0, 100, 0));
            Shape ya3_txt1 = package_layer.CreateArtisticText(0, 0, "Y", cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed, "SimSun-ExtB", 42.0f);
            ya3_txt1.SetPositionEx(cdrReferencePoint.cdrCenter, package._ax + 50, package._ay / 2);
            ya3_txt1.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(true));

            Shape ya4 = package_layer.CreateRectangle(package._ax + 60, package._ay / 2 + 10, package._ax + 80, package._ay / 2 - 10);
            ya4.Outline.Width = 0;
            ya4.Fill.ApplyUniformFill(cdr.CreateCMYKColor(0, 0, 0, 100));
            Shape ya4_txt1 = package_layer.CreateArtisticText(0, 0, "K", cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed, "SimSun-ExtB", 42.0f);
            ya4_txt1.SetPositionEx(cdrReferencePoint.cdrCenter, package._ax + 70, package._ay / 2);
            ya4_txt1.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(true));

            //咬口文字
            Shape gripper_txt = package_layer.CreateParagraphText(package._ax + 80, package._ay / 2 + 5, package._width, 5, package._gripper[0], cdrTextLanguage.cdrLanguageNone,
                cdrTextCharSet.cdrCharSetMixed, yaokou_ziti, 42.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrMixedAlignment);
            // The text frame is created from x _ax + 80 to the page width, then moved so that its
            // middle-left point sits at (_ax + 80, _ay / 2), level with the swatch centres.
            gripper_txt.SetPositionEx(cdrReferencePoint.cdrMiddleLeft, package._ax + 80, package._ay / 2);
            gripper_txt.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(false));

            // Repeats the same marks at the same positions on page 2, using _gripper[1] for the
            // text. Page 2 exists only because outputPackages added it for duplex packages.
            if (package._duplex)
            {
                //反面
                package_layer = package_doc.Pages[2].Layers[2];
                package_doc.Pages[2].Layers[2].Activate();

                gripper_txt = package_layer.CreateParagraphText(package._ax + 80, package._ay / 2 + 5, package._width, 5, package._gripper[1], cdrTextLanguage.cdrLanguageNone,
                    cdrTextCharSet.cdrCharSetMixed, yaokou_ziti, 42.0f, cdrTriState.cdrUndefined, cdrTriState.cdrUndefined, cdrFontLine.cdrMixedFontLine, cdrAlignment.cdrMixedAlignment);
                gripper_txt.SetPositionEx(cdrReferencePoint.cdrMiddleLeft, package._ax + 80, package._ay / 2);
                gripper_txt.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(false));

                ya = package_layer.CreateRectangle(package._ax, package._ay / 2 + 10, package._ax + 20, package._ay / 2 - 10);
                ya.Outline.Width = 0;
                ya.Fill.ApplyUniformFill(cdr.CreateCMYKColor(100, 0, 0, 0));
                ya_txt1 = package_layer.CreateArtisticText(0, 0, "C", cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed, "SimSun-ExtB", 42.0f);
                ya_txt1.SetPositionEx(cdrReferencePoint.cdrCenter, package._ax + 10, package._ay / 2);
                ya_txt1.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(true));

                ya2 = package_layer.CreateRectangle(package._ax + 20, package._ay / 2 + 10, package._ax + 40, package._ay / 2 - 10);
                ya2.Outline.Width = 0;
                ya2.Fill.ApplyUniformFill(cdr.CreateCMYKColor(0, 100, 0, 0));
                ya2_txt1 = package_layer.CreateArtisticText(0, 0, "M", cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed, "SimSun-ExtB", 42.0f);
                ya2_txt1.SetPositionEx(cdrReferencePoint.cdrCenter, package._ax + 30, package._ay / 2);
                ya2_txt1.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(true));

                ya3 = package_layer.CreateRectangle(package._ax + 40, package._ay / 2 + 10, package._ax + 60, package._ay / 2 - 10);
                ya3.Outline.Width = 0;
                ya3.Fill.ApplyUniformFill(cdr.CreateCMYKColor(0, 0, 100, 0));
                ya3_txt1 = package_layer.CreateArtisticText(0, 0, "Y", cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed, "SimSun-ExtB", 42.0f);
                ya3_txt1.SetPositionEx(cdrReferencePoint.cdrCenter, package._ax + 50, package._ay / 2);
                ya3_txt1.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(true));

                ya4 = package_layer.CreateRectangle(package._ax + 60, package._ay / 2 + 10, package._ax + 80, package._ay / 2 - 10);
                ya4.Outline.Width = 0;
                ya4.Fill.ApplyUniformFill(cdr.CreateCMYKColor(0, 0, 0, 100));
                ya4_txt1 = package_layer.CreateArtisticText(0, 0, "K", cdrTextLanguage.cdrLanguageNone, cdrTextCharSet.cdrCharSetMixed, "SimSun-ExtB", 42.0f);
                ya4_txt1.SetPositionEx(cdrReferencePoint.cdrCenter, package._ax + 70, package._ay / 2);
                ya4_txt1.Text.Story.Fill.ApplyUniformFill(cdr.CreateBWColor(true));
            }
        }
    }
}
