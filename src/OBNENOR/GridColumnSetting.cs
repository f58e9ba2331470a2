/*
 * Plain data holders for a grid's column layout: a settings object wraps a list of per-column
 * entries, each with a name, width, position index and visibility flag. The list starts empty and
 * can be swapped wholesale through the setter.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace OBNENOR
{
    public class GridColumnSettings
    {
        List<GridColumnSetting> _Items;
        public List<GridColumnSetting> Items
        {
            get { return _Items; }
            // Assigning null here is accepted; only the constructor ensures a non-null list.
            set { _Items = value; }
        }

        public GridColumnSettings()
        {
            _Items = new List<GridColumnSetting>();
        }
    }

    public class GridColumnSetting
    {
        string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        int _Width;
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        int _Index;
        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }

        bool _Visible;
        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }
    }
}
