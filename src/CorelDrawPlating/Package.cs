/*
 * Plain data holders for a plating layout: DoublePair carries an x/y pair, Item records one source
 * file's pages with their sizes, positions and rotation flags, and Package describes a sheet with
 * its size, an available area offset inside it, scale factors and the set of Items placed on it.
 * No method here checks or computes a layout; callers fill the fields directly or through the
 * constructors and setAvaliableArea.
 */
using System;
using System.Collections.Generic;

namespace CorelDrawPlating
{
    /// <summary>
    /// 
    ///        ^
    ///        |
    ///      height
    ///        |
    /// <—-width-------
    ///        |\
    ///        |  offset(ox, oy)
    ///   (avaliable area)
    ///        |
    ///        |
    ///        |
    ///    (0, 0)
    /// </summary>
    internal class DoublePair
    {
        /// <summary>
        /// Public mutable fields, and DoublePair is a class, so one instance stored in several
        /// arrays changes everywhere it is referenced.
        /// </summary>
        public double x;
        public double y;
        public DoublePair(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }

    internal class Item
    {
        public string[] _package_ids = null;
        public string[] _plate_ids = null;
        public string _file_name = null;

        public DoublePair[] _sizes = null;

        public DoublePair[] _poss = null;
        public string _location = null;

        public Int32 pages_count = 0;

        public bool[] _rotates = null;

        public bool _is_rep = false;

        public string _p1_custom_id = null;
        public string _p2_custom_name = null;
        public string _p3_grade = null;
        public string _p4_rout = null;
        public string _p5_order_num = null;
        public string _p7_amount = null;
        public string _p6_kuanshu = null;
        public string _pc5_cutedhg = null;
        public string _pc6_ship_mode = null;

        public Item() { }
        /// <summary>
        /// pages_count is taken from rotates.Length, so rotates must not be null here or the
        /// constructor throws NullReferenceException; the other arrays are stored as given, with no
        /// check that their lengths match.
        /// </summary>
        public Item(string[] package_ids, string[] plate_ids, string file_name, string location,            DoublePair[] sizes, DoublePair[] poss, bool[] rotates, bool is_rep)
        {
            _package_ids = package_ids;
            _plate_ids = plate_ids;
            _file_name = file_name;
            _sizes = sizes;
            _poss = poss;
            _location = location;
            _rotates = rotates;
            pages_count = rotates.Length;
            _is_rep = is_rep;
        }
    }

    internal class Package
    {
        public String _package_id = "";
        public double _width = 0;
        public double _height = 0;
        public double _awidth = 0;
        public double _aheight = 0;
        public double _ax = 0;
        public double _ay = 0;
        /// <summary>
        /// Scale stays 1 on both axes until setAvaliableArea replaces it.
        /// </summary>
        public double _scale_x = 1;
        public double _scale_y = 1;
        public bool _duplex=false;
        public string _output_file_name = "";
        /// <summary>
        /// Item does not override Equals or GetHashCode, so the set compares by reference: adding
        /// the same Item object twice keeps one entry, while two distinct Items with equal fields
        /// are both kept.
        /// </summary>
        public HashSet<Item> _items = new HashSet<Item>();
        /// <summary>
        /// Starts as two empty strings.
        /// </summary>
        public string[] _gripper = { "", "" };

        public string _plate_id = null;
        public string _plate_name = null;
        public string _plate_type = null;
        public string _plate_size = null;
        public string _plate_num = null;
        public string _plating_num = null;
        public string _machine = null;
        public string _paper_type = null;
        public string _total_ship_mode = null;
        public string _total_cutedhg = null;
        public bool _info_ji = false;
        public bool _info_qian = false;
        public bool _info_yang = false;

        /// <summary>
        /// Leaves the id and output name empty, every size zero and duplex false.
        /// </summary>
        public Package() { }
        public Package(string package_id ,string output_file_name ,double width, double height, bool duplex)
        {
            _package_id = package_id;
            _width = width;
            _height = height;
            _duplex = duplex;
            _output_file_name = output_file_name;
        }

        /// <summary>
        /// Overwrites all six values at once with no range checks, so a zero or negative width,
        /// height or scale is stored as given.
        /// </summary>
        public void setAvaliableArea(double aw, double ah, double ax, double ay, double scale_x, double scale_y)
        {
            this._awidth = aw;
            this._aheight = ah;
            this._ax = ax;
            this._ay = ay;
            this._scale_x = scale_x;
            this._scale_y = scale_y;
        }
    }
}
