/*
 * Holds a job's Element rows, tells whether any non-empty element uses a material reference, and
 * builds elements from a delimited text file. LoadFromCSV takes the first non-empty line as
 * uppercased column names and splits each later line into trimmed values. For every Element
 * property tagged with a DataExchange attribute it applies each mapping whose destination names
 * that attribute. Such a mapping fills the property from a column or a default, can carry a value
 * forward, reject the row, pick an enum from an option list or turn the value into a material code
 * through material filters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Specialized;
using System.Reflection;
using VelveRen.General;
using VelveRen.DataExchange;

namespace VelveRen
{
    public class Elements
    {
        List<Element> _Items;
        public Element this[int Index]
        {
            get { return _Items[Index]; }
        }
        [XmlElement("Items")]
        public List<Element> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        public void Sort()
        {

        }
        /// <summary>
        /// Returns true as soon as one element whose Empty() is false has a MaterialRef() equal to
        /// the argument, and false for an empty list. The string comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public bool Availible(string materialref)
        {
            foreach (Element c in _Items)
                if (!c.Empty() && c.MaterialRef() == materialref )
                    return true;
            return false;
        }
        /// <summary>
        /// Gives the same answer as Availible; Add(WorkSheetItem, Elements) in WorkSheets uses it
        /// to decide whether a material line is added.
        /// </summary>
        public bool NeededMaterial(string refrance)
        {
            foreach (Element c in _Items)
                if (!c.Empty() && c.MaterialRef() == refrance)
                    return true;
            return false;
        }
        public Elements()
        {
            _Items = new List<Element>( );
        }
        /// <summary>
        /// Cuts the text before the first sep off value, returns it uppercased and leaves the text
        /// after sep in value. With no sep left it returns the remaining text unchanged, not
        /// uppercased, and empties value, which ends the caller's loop. Example: "panel,beam"
        /// returns "PANEL" and leaves "beam"; the next call returns "beam" and leaves value empty.
        /// </summary>
        public string GetNextValue(ref string value, string sep)
        {
            int P;
            P = value.IndexOf(sep);
            string R;
            if (P  > -1)
             {
                 R =  value.Substring(0, P).ToUpper();
                 value = value.Remove(0, P + sep.Length);
             }
             else
             {
                 R = value;
                 value = "";
             }
             return R;
        }
        /// <summary>
        /// devides a string into multiple strings based on the separator
        /// </summary>
        /// <param name="line">string with items to be split</param>
        /// <param name="what">separator to split lines on</param>
        /// <returns>a list with strings</returns>
        public List<string> SplitValues(string line, string what)
        {
            List<String> res = new List<String>();
            int po;
            string curline = line;
            if (curline == null)
                curline = "";
            // The whole line is uppercased before splitting, so every piece comes back in upper
            // case; a null line counts as empty and yields an empty list.
            curline = curline.ToUpper();
            po = curline.IndexOf(what);
            while (po > -1)
            {
                string piece = curline.Substring(0, po);
                curline = curline.Remove(0, po + what.Length);
                res.Add(piece);
                po = curline.IndexOf(what);
            }
            // A trailing empty piece is dropped, but empty pieces before a separator are kept:
            // "*AB*" split on "*" gives "" and "AB".
            if (curline != "")
            {
                res.Add(curline);
            }
            return res;
        }
        /// <summary>
        /// Appends an Element to Items for each accepted data row, after any existing items. A row
        /// is skipped when its value count differs from the header or when a required mapping ends
        /// up empty.
        /// </summary>
        public void LoadFromCSV(ExchangeMappings mappings, string filename, Materials materials)
        {
            // The file is read whole and closed at once, so no row that throws leaves it open.
            StreamReader sr = new StreamReader(new MemoryStream(File.ReadAllBytes(filename)));
            // False until the first non-empty line has been handled; that line is taken as the
            // header.
            bool firstline = false;
            int po;
            List<string> fieldnames = new List<string>();
            StringCollection ScurrentValue = new StringCollection();
            // Stores the last non-empty value of each column for mappings with CopyPriorValue.
            // Each row appends one empty slot per column, but lookups go by column index, so the
            // slots added by the first row carry the values from row to row.
            StringCollection priorValues = new StringCollection();
            // "<tab>" in any letter case means a bare tab. Otherwise the delimiters wrap the
            // separator: with a quote mark as both delimiters and a semicolon as separator, fields
            // are split on quote, semicolon, quote.
            string fieldseperator;
            //Convert separatore string to use tab if needed.
            if (mappings.FieldSeparator.ToLower() == "<tab>")
            {
                fieldseperator = "\t";
            }
            else
                fieldseperator = mappings.FieldStartDelimiter + mappings.FieldSeparator + mappings.FieldEndDelimiter;
            //initialize field names
            while (sr.Peek() >= 0)
            {
                string curLine = sr.ReadLine();
                // Empty lines are skipped entirely and never count as the header.
                if (curLine.Length > 0)
                {
                    //remove excess chars in the beginning and end of the string
                    string mychars = " ";
                    // For delimited files this trims outer spaces, the opening delimiter of the
                    // first field and the closing delimiter of the last, so "a";"b" becomes a";"b
                    // and splits into a and b. TrimStart and TrimEnd remove every leading or
                    // trailing occurrence of these characters. Tab files are left as they are,
                    // which keeps empty first and last fields.
                    if (mappings.FieldSeparator.ToLower() != "<tab>")
                    {
                        curLine = curLine.TrimStart(mychars.ToCharArray());
                        curLine = curLine.TrimEnd(mychars.ToCharArray());
                        curLine = curLine.TrimStart(mappings.FieldStartDelimiter.ToCharArray());
                        curLine = curLine.TrimEnd(mappings.FieldEndDelimiter.ToCharArray());
                    }
                    if (firstline == false)
                    {
                        //remove first
                        po = curLine.IndexOf(fieldseperator);
                        // Header names are uppercased so lookups with SourceField.ToUpper() ignore
                        // case; a duplicated name resolves to its first column.
                        while (po > -1)
                        {
                            string curfield = curLine.Substring(0, po).ToUpper();
                            fieldnames.Add(curfield);
                            curLine = curLine.Remove(0, po + (fieldseperator).Length);
                            po = curLine.IndexOf(fieldseperator);
                        }
                        fieldnames.Add(curLine.ToUpper());
                    }
                    else
                    {
                        ScurrentValue.Clear();
                        bool AcceptRecord = true;
                        po = curLine.IndexOf(fieldseperator);
                        // Values are trimmed of spaces but keep their case; the piece after the
                        // last separator is handled the same way below.
                        while (po > -1)
                        {
                            string curfield = curLine.Substring(0, po);
                            curLine = curLine.Remove(0, po +( fieldseperator).Length);
                            curfield = curfield.TrimStart(mychars.ToCharArray());
                            curfield = curfield.TrimEnd(mychars.ToCharArray());
                            ScurrentValue.Add(curfield);
                            priorValues.Add("");
                            po = curLine.IndexOf(fieldseperator);
                        }
                        string curfield2 = curLine;
                        curfield2 = curfield2.TrimStart(mychars.ToCharArray());
                        curfield2 = curfield2.TrimEnd(mychars.ToCharArray());
                        ScurrentValue.Add(curfield2);
                        priorValues.Add("");
                        Element P = new Element();
                        // A row with more or fewer values than header columns is rejected before
                        // any mapping is applied.
                        if (fieldnames.Count == ScurrentValue.Count)
                        {
                            //Tranposing CSV
                            PropertyInfo[] properties = P.GetType().GetProperties();
                            // Each property with a DataExchange attribute is checked against every
                            // mapping whose DestinationField equals the attribute name, ignoring
                            // case. When several mappings write the same property, a later one
                            // that sets a value overwrites an earlier one.
                            foreach (PropertyInfo prop in properties)
                            {
                                foreach (DataExchangeAttribute attribute in prop.GetCustomAttributes(typeof(DataExchangeAttribute), true))
                                {
                                    foreach (Mapping map in mappings.Items)
                                    {
                                        if (map.DestinationField.ToUpper() == attribute.name.ToUpper())
                                        {
                                            // The default only survives when SourceField is not a
                                            // header column; a column that is present replaces it,
                                            // even with an empty cell.
                                            string dv="";
                                            if (map.DefaultValue != "")
                                                dv = map.DefaultValue;
                                            int fieldpos = fieldnames.IndexOf(map.SourceField.ToUpper());
                                            if (fieldpos > -1  && ScurrentValue.Count > fieldpos )
                                            {
                                                dv = ScurrentValue[fieldpos];
                                                // A non-empty cell is remembered for its column and
                                                // an empty cell takes the remembered value, so cells
                                                // A, empty, empty, B become A, A, A, B. Before any
                                                // non-empty value the result stays empty.
                                                if (map.CopyPriorValue == true)
                                                {
                                                    if (dv != "")
                                                        priorValues[fieldpos] = dv;
                                                    else
                                                        dv = priorValues[fieldpos];
                                                }
                                            }
                                            // An empty required value marks the row rejected, but
                                            // the remaining mappings still run on the Element that
                                            // will be discarded.
                                            if (map.RequiredValue ==true)
                                            {
                                                if (dv == "")
                                                    AcceptRecord = false;
                                            }
                                            // Option lists are comma-separated and compared
                                            // uppercased, and the value's position becomes the
                                            // enum's numeric value. Options "Panel,Beam" with cell
                                            // "beam" give position 1, stored as (PartType)1. A
                                            // value not in the list leaves the property untouched.
                                            // Only PartType and Directions properties are written,
                                            // into Type and Structure.
                                            if (map.OptionValues != "")
                                            {
                                                string options = map.OptionValues;
                                                List<string> values = new List<string>();
                                                while (options != "")
                                                {
                                                    values.Add((GetNextValue(ref options, ",")).ToUpper());
                                                }
                                                int pos = values.IndexOf(dv.ToUpper());
                                                if (pos > -1)
                                                {
                                                    Type T = prop.PropertyType;
                                                    if (T == typeof(PartType))
                                                    {
                                                        P.Type = (PartType)pos;
                                                    }
                                                    if (T == typeof(Directions))
                                                    {
                                                        P.Structure = (Directions)pos;
                                                    }
                                                }
                                            }
                                            else if (map.UseAlias == true)
                                            {
                                                // Materials with an empty Filter are ignored and the
                                                // rest are tried in descending Filter order. The
                                                // first filter that matches supplies its material
                                                // Code, converted to the property type.
                                                string valueToCheck = dv.ToUpper();
                                                bool aliasFound = false;
                                                Materials sortedMaterials = new Materials();
                                                sortedMaterials.Items = materials.Items.FindAll(delegate(Material e1) { return e1.Filter!= ""; });
                                                sortedMaterials.Items.Sort(delegate(Material e1, Material e2)
                                                {
                                                    return e2.Filter.CompareTo(e1.Filter);
                                                    });
                                                foreach (Material Mat in sortedMaterials.Items)
                                                {
                                                    if (aliasFound == false)
                                                    {
                                                        // A filter is split on "*" into uppercased pieces
                                                        // that must occur in the value in that order, each
                                                        // search starting after the previous match. Filter
                                                        // "mdf*18" against "MDF WHITE 18MM" finds MDF at 0,
                                                        // resumes at 3 and finds 18 at 10, so it matches.
                                                        List<string> aliasparts = SplitValues(Mat.Filter, "*");
                                                        bool ok = (aliasparts.Count > 0);
                                                        int searchFrom = 0;
                                                        foreach (string aliaspart in aliasparts)
                                                        {
                                                            if (ok == true)
                                                            {
                                                                int foundAt = valueToCheck.IndexOf(aliaspart, searchFrom);
                                                                if (foundAt < 0)
                                                                {
                                                                    ok = false;
                                                                }
                                                                else
                                                                {
                                                                    searchFrom = foundAt + aliaspart.Length;
                                                                }
                                                            }
                                                        }
                                                        if (ok == true)
                                                        {
                                                            Type typ = prop.PropertyType;
                                                            object val = Convert.ChangeType(Mat.Code, typ);
                                                            prop.SetValue(P, val, null);
                                                            aliasFound = true;
                                                        }
                                                    }
                                                }
                                                // With no matching filter the raw value is converted
                                                // instead. A failed conversion here is not caught,
                                                // so it ends the load and keeps the rows already
                                                // added.
                                                if (aliasFound == false)
                                                {
                                                    Type typ = prop.PropertyType;
                                                    object val = Convert.ChangeType(dv, typ);
                                                    prop.SetValue(P, val, null);
                                                }
                                            }
                                            else
                                            {
                                                // Convert.ChangeType parses with the current thread
                                                // culture. A value that cannot be converted, such as
                                                // an empty cell for a numeric property, leaves the
                                                // property as it was.
                                                try
                                                {
                                                    Type typ = prop.PropertyType;
                                                    object val = Convert.ChangeType(dv, typ);
                                                    prop.SetValue(P, val, null);
                                                }
                                                catch (Exception)
                                                {

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            AcceptRecord = false;
                        }
                        // Accepted rows are appended in file order and rejected ones are dropped.
                        if (AcceptRecord == true)
                            Items.Add(P);
                    }
                    // Set after the first non-empty line, whatever it held, so only that line is
                    // read as the header.
                    firstline = true;
                }
            }
        }
    }

}
