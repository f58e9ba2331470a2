/*
 * Holds one cutting-optimisation order in memory and runs it: panel and length parts, supplier and
 * stock worksheet items, two default setups and one job per material. OpenOrder and SaveOrder move
 * the order input to and from an order XML document, LoadOrder reads computed results and
 * statistics, and SaveToFile/LoadFromFile serialize the whole engine with XmlSerializer. Optimize
 * first calls LoadMultipleSetups, which lets CheckMaterials collect one MaterialDetail per
 * distinct part reference and then adds a job for each material that has none. Each job is then
 * run, sometimes in two cut variants, and the lowest-waste variant is kept. The DrawResult
 * overloads paint one buffer from Results by index, and CalcFinishing totals edge finishing
 * lengths as a separate pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace VelveRen
{
	/// <summary>
	/// Public read/write properties decide what XmlSerializer stores; those marked XmlIgnore stay
	/// out of SaveToFile and are not taken over by LoadFromFile.
	/// </summary>
	public class OptimizeEngine
	{
		/// <summary>
		/// Written to and read from the order header by SaveOrder and OpenOrder; the property
		/// carries no XML attribute, so it is also part of the serialized engine state.
		/// </summary>
		private string sesionid;

		public string Sessionid
		{
			get { return sesionid; }
			set { sesionid = value; }
		}

		DrawSetup _DrawSetup;
		[XmlIgnore]
		public DrawSetup DrawSetup
		{
			get { return _DrawSetup; }
			set { _DrawSetup = value; }
		}

		bool _Changed;
		[XmlIgnore]
		public bool Changed
		{
			get { return _Changed; }
			// Only clearing the flag is passed on to both default setups; setting it to true
			// leaves their own Changed flags as they are.
			set
			{
				_Changed = value;
				if (!_Changed)
				{
					_PanelSetup.Changed = _Changed;
					_LengthSetup.Changed = _Changed;
				}
			}
		}

		VelveRen.General.Materials _Materials;
		[XmlIgnore]
		public VelveRen.General.Materials Materials
		{
			get { return _Materials; }
			set { _Materials = value; }
		}

		VelveRen.General.ReportList _Reports;
		[XmlElement("reports")]
		public VelveRen.General.ReportList Reports
		{
			get { return _Reports; }
			set { _Reports = value; }
		}

		OptimizeJobInfo _JobInfo;
		[XmlElement("jobinfo")]
		public OptimizeJobInfo JobInfo
		{
			get { return _JobInfo; }
			set { _JobInfo = value; }
		}

		/// <summary>
		/// Carries neither XmlElement nor XmlIgnore, so XmlSerializer stores it under its property
		/// name and LoadFromFile copies it.
		/// </summary>
		VelveRen.General.ProductionItems _ProductionItems;
		public VelveRen.General.ProductionItems ProductionItems
		{
			get { return _ProductionItems; }
			set { _ProductionItems = value; }
		}

		/// <summary>
		/// Filled by CheckMaterials from the parts' Refrance values; LoadMultipleSetups makes one
		/// job per entry. It is excluded from serialization, so LoadFromFile keeps the current
		/// list.
		/// </summary>
		MaterialDetails _MaterialDetails;
		[XmlIgnore]
		public MaterialDetails MaterialsDetails
		{
			get { return _MaterialDetails; }
			set { _MaterialDetails = value; }
		}

		JobResults _Results;
		[XmlElement("results")]
		public JobResults Results
		{
			get { return _Results; }
			set { _Results = value; }
		}

		OptimizeType _Type;
		[XmlIgnore]
		public OptimizeType Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		OptimizeOption _Option;
		[XmlIgnore]
		public OptimizeOption Option
		{
			get { return _Option; }
			set { _Option = value; }
		}

		/// <summary>
		/// A part with quantity 0 is built but not appended, so such rows are gone after a save and
		/// reopen. Structure is stored as the enum name, which OpenOrder parses back by name.
		/// </summary>
		private void AppendElement(XmlElement value, VelveRen.General.Element e)
		{
			XmlElement el = value.OwnerDocument.CreateElement("element");

			ElsaFen.General.ReadPath.AddValueToElement(ref el, "type", (int)e.Type);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "quantity", e.Quantity);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "length", e.Length);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "width", e.Width);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "height", e.Heigth);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "structure", e.Structure.ToString());

			ElsaFen.General.ReadPath.AddValueToElement(ref el, "description", e.Description);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "material", e.Material);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "colorcode", e.ColorCode);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "l1", e.L1);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "l2", e.L2);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "w1", e.W1);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "w2", e.W2);


			if (e.Quantity != 0) value.AppendChild(el);
		}

		/// <summary>
		/// Unlike AppendElement, structure is written as its integer value and every item is
		/// appended whatever its quantity. OpenOrder sets Waste from the tag name passed in here
		/// and does not read the waste node back.
		/// </summary>
		private void AppendItem(XmlElement value, WorkSheetItem e, string name)
		{
			XmlElement el = value.OwnerDocument.CreateElement(name);

			ElsaFen.General.ReadPath.AddValueToElement(ref el, "type", (int)e.Type);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "quantity", e.Quantity);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "length", e.Length);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "width", e.Width);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "height", e.Heigth);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "description", e.Description);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "material", e.Material);

			ElsaFen.General.ReadPath.AddValueToElement(ref el, "itemno", e.ItemNo);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "blocked", e.Bloked.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "waste", e.Waste.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "wastelimit", e.WasteLimit.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "structure", (int)e.Structure);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "itemno", e.ItemNo);
			value.AppendChild(el);

		}

		/// <summary>
		/// def marks the two default setups. Their material fields are left out because ReadSetup
		/// only reads them back when default is false. Some key names differ from the property
		/// names (combinesmallparts holds SmallPartsFirst, maxwastpercentage holds WasteLimit) and
		/// must stay matched with ReadSetup.
		/// </summary>
		private void AppendSetup(XmlElement value, OptimizeSetup e, bool def)
		{
			XmlElement el = value.OwnerDocument.CreateElement("setup");

			ElsaFen.General.ReadPath.AddValueToElement(ref el, "default", def.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "type", (int)e.Type);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "cutdirection", (int)e.CutDirection);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "firstcut", (int)e.FirstCut);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "sawwidth", e.SawWidth);
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "reusewaste", e.ReuseWaste.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "combinesmallparts", e.SmallPartsFirst.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "maxwastpercentage", e.WasteLimit.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "minwastelength", e.MinWasteLength.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "minwastewidth", e.MinWasteWidth.ToString());
			ElsaFen.General.ReadPath.AddValueToElement(ref el, "margin", e.Margin.ToString());

			if (!def)
			{
				ElsaFen.General.ReadPath.AddValueToElement(ref el, "material", e.Material);
				ElsaFen.General.ReadPath.AddValueToElement(ref el, "materialdetail", e.MaterialDetail.Dimentions);
			}
			value.AppendChild(el);
		}

		/// <summary>
		/// Reverse of AppendSetup. A non-default setup gets a new MaterialDetail carrying the
		/// setup's type, while a default setup keeps whatever MaterialDetail a new OptimizeSetup
		/// starts with. Changed is cleared at the end so a freshly read setup does not count as
		/// edited.
		/// </summary>
		private OptimizeSetup ReadSetup(XmlNode n)
		{
			OptimizeSetup os = new OptimizeSetup();
			os.Type = (PartType)ElsaFen.General.ReadPath.ToInt16("type", n);
			if (!ElsaFen.General.ReadPath.ToBoolean("default", n))
			{
				MaterialDetail md = new MaterialDetail();
				md.Dimentions = ElsaFen.General.ReadPath.ToString("materialdetail", n);
				md.Material = ElsaFen.General.ReadPath.ToString("material", n);
				md.Type = os.Type;
				os.MaterialDetail = md;
			}
			os.CutDirection = (Directions)ElsaFen.General.ReadPath.ToInt16("cutdirection", n);
			os.FirstCut = (Directions)ElsaFen.General.ReadPath.ToInt16("firstcut", n);
			os.SawWidth = ElsaFen.General.ReadPath.ToInt16("sawwidth", n);
			os.ReuseWaste = ElsaFen.General.ReadPath.ToBoolean("reusewaste", n);
			os.SmallPartsFirst = ElsaFen.General.ReadPath.ToBoolean("combinesmallparts", n);
			os.WasteLimit = ElsaFen.General.ReadPath.ToInt16("maxwastpercentage", n);
			os.MinWasteLength = ElsaFen.General.ReadPath.ToDecimal("minwastelength", n);
			os.MinWasteWidth = ElsaFen.General.ReadPath.ToDecimal("minwastewidth", n);
			os.Margin = ElsaFen.General.ReadPath.ToInt16("margin", n);
			os.Changed = false;
			return os;
		}

		/// <summary>
		/// Reads an order as SaveOrder writes it: the header, the default and per-material setups,
		/// the elements and the items (stock items are the ones marked as waste). The order
		/// replaces the engine's parts, items and jobs.
		/// </summary>
		public void OpenOrder(XmlDocument value)
		{
			// Header values are copied into the existing JobInfo object. The productversion node
			// that SaveOrder also writes is not read back.
			XmlNode header = value.SelectSingleNode("order/header");
			sesionid = ElsaFen.General.ReadPath.ToString("sessionid", header);
			_JobInfo.No = ElsaFen.General.ReadPath.ToString("documentno", header);
			_JobInfo.Name = ElsaFen.General.ReadPath.ToString("name", header);
			_JobInfo.CustomerNo = ElsaFen.General.ReadPath.ToString("customerno", header);
			_JobInfo.Address = ElsaFen.General.ReadPath.ToString("address", header);
			_JobInfo.PostCode = ElsaFen.General.ReadPath.ToString("postcode", header);
			_JobInfo.City = ElsaFen.General.ReadPath.ToString("city", header);
			_JobInfo.EMail = ElsaFen.General.ReadPath.ToString("email", header);
			_JobInfo.PhoneNo = ElsaFen.General.ReadPath.ToString("phone", header);
			_JobInfo.Description = ElsaFen.General.ReadPath.ToString("description", header);
			_JobInfo.Refrance = ElsaFen.General.ReadPath.ToString("refrance", header);

			// Jobs are rebuilt in file order, one per non-default setup. A default setup of type
			// Panel replaces PanelSetup, and a default of any other type replaces LengthSetup.
			_MainJobs.Items.Clear();
			foreach (XmlNode n in value.SelectNodes("order/setups/setup"))
			{
				OptimizeSetup os = ReadSetup(n);
				if (!ElsaFen.General.ReadPath.ToBoolean("default", n))
				{
					OptimizeJob oj = new OptimizeJob();
					oj.Setup = os;
					_MainJobs.Items.Add(oj);
				}
				else if (os.Type == PartType.Panel)
					_PanelSetup = os;
				else
					_LengthSetup = os;
			}

			// Parts are split by their stored type, so the mixed elements list written by
			// SaveOrder ends up back in PanelParts and LengthParts, each in file order.
			_PanelParts.Items.Clear();
			_LengthParts.Items.Clear();
			foreach (XmlNode n in value.SelectNodes("order/elements/element"))
			{
				VelveRen.General.Element e = new VelveRen.General.Element();
				e.Type = (PartType)ElsaFen.General.ReadPath.ToInt16("type", n);
				e.Quantity = ElsaFen.General.ReadPath.ToInt16("quantity", n);
				e.Length = ElsaFen.General.ReadPath.ToInt16("length", n);
				e.Width = ElsaFen.General.ReadPath.ToInt16("width", n);
				e.Heigth = ElsaFen.General.ReadPath.ToDecimal("height", n);
				// Enum.TryParse ignores case here; a missing or unknown name makes it return false
				// with structure set to default(Directions).
				Directions structure;
				Enum.TryParse(ElsaFen.General.ReadPath.ToString("structure", n), true, out structure);
				e.Structure = structure;
				e.Description = ElsaFen.General.ReadPath.ToString("description", n);
				e.Material = ElsaFen.General.ReadPath.ToString("material", n);
				e.ColorCode = ElsaFen.General.ReadPath.ToString("colorcode", n);
				e.L1 = ElsaFen.General.ReadPath.ToString("l1", n);
				e.L2 = ElsaFen.General.ReadPath.ToString("l2", n);
				e.W1 = ElsaFen.General.ReadPath.ToString("w1", n);
				e.W2 = ElsaFen.General.ReadPath.ToString("w2", n);
				if (e.Type == PartType.Panel)
					_PanelParts.Items.Add(e);
				else
					_LengthParts.Items.Add(e);
			}

			// The XPath union returns both lists in document order; all previous worksheet items
			// are discarded first.
			_VendorItems.Items.Clear();
			foreach (XmlNode n in value.SelectNodes("order/items/item | order/stockitems/stockitem"))
			{
				WorkSheetItem wsi = new WorkSheetItem();
				wsi.Type = (PartType)ElsaFen.General.ReadPath.ToInt16("type", n);
				wsi.Quantity = ElsaFen.General.ReadPath.ToInt16("quantity", n);
				wsi.Length = ElsaFen.General.ReadPath.ToInt16("length", n);
				wsi.Width = ElsaFen.General.ReadPath.ToInt16("width", n);
				wsi.Heigth = ElsaFen.General.ReadPath.ToDecimal("height", n);
				wsi.Description = ElsaFen.General.ReadPath.ToString("description", n);
				wsi.Material = ElsaFen.General.ReadPath.ToString("material", n);
				wsi.ItemNo = ElsaFen.General.ReadPath.ToString("itemno", n);
				wsi.Bloked = ElsaFen.General.ReadPath.ToBoolean("blocked", n);
				wsi.Waste = n.Name == "stockitem";
				wsi.WasteLimit = ElsaFen.General.ReadPath.ToInt16("wastelimit", n);
				wsi.Structure = (Directions)ElsaFen.General.ReadPath.ToInt16("structure", n);
				_VendorItems.Items.Add(wsi);
			}
		}

		/// <summary>
		/// Builds a new document in the layout OpenOrder reads: an order root holding header,
		/// setups, elements, items and stockitems. Setups are written as the panel default, then
		/// the length default, then one per job in MainJobs order.
		/// </summary>
		public XmlDocument SaveOrder()
		{
			XmlDocument doc = new XmlDocument();
			XmlProcessingInstruction procins = doc.CreateProcessingInstruction("xml", "version=\"1.0\" encoding=\"utf-8\"");
			doc.AppendChild(procins);

			XmlElement order = doc.CreateElement("order");
			doc.AppendChild(order);

			XmlElement header = doc.CreateElement("header");
			order.AppendChild(header);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "sessionid", sesionid);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "documentno", _JobInfo.No);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "name", JobInfo.Name);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "customerno", JobInfo.CustomerNo);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "name", JobInfo.Name);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "address", JobInfo.Address);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "postcode", JobInfo.PostCode);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "city", JobInfo.City);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "email", JobInfo.EMail);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "phone", JobInfo.PhoneNo);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "description", JobInfo.Description);
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "refrance", JobInfo.Refrance);
			// Taken from the running Windows Forms application; OpenOrder ignores it.
			ElsaFen.General.ReadPath.AddValueToElement(ref header, "productversion", System.Windows.Forms.Application.ProductVersion);

			XmlElement setups = doc.CreateElement("setups");
			order.AppendChild(setups);

			AppendSetup(setups, PanelSetup, true);
			AppendSetup(setups, LengthSetup, true);

			foreach (OptimizeJob job in MainJobs.Items)
			{

				AppendSetup(setups, job.Setup, false);
			}
			{
				XmlElement _elements = doc.CreateElement("elements");
				order.AppendChild(_elements);

				XmlElement _items = doc.CreateElement("items");
				order.AppendChild(_items);

				XmlElement _stockitems = doc.CreateElement("stockitems");
				order.AppendChild(_stockitems);

				// Length parts are written before panel parts into one elements list; OpenOrder
				// separates them again by type.
				foreach (VelveRen.General.Element e in LengthParts.Items)
				{
					AppendElement(_elements, e);
				}

				foreach (VelveRen.General.Element e in PanelParts.Items)
				{
					AppendElement(_elements, e);
				}

				// The Waste flag alone decides the tag: waste items go under stockitems, all
				// others under items.
				foreach (WorkSheetItem e in VendorItems.Items)
				{
					if (e.Waste)
						AppendItem(_stockitems, e, "stockitem");
					else
						AppendItem(_items, e, "item");
				}



				return doc;
			}
		}

		/// <summary>
		/// Reads computed results rather than order input: statistic nodes go to Statistics and
		/// each result node becomes an OptimizeBuffer in Results. Both lists are cleared first, so
		/// a document without results leaves them empty. Parts, setups and jobs are not touched.
		/// </summary>
		public void LoadOrder(XmlDocument value)
		{
			Statistic stat;


			Statistics.Clear();
			Results.Items.Clear();

			XmlNodeList nl = value.SelectNodes("order/results/statistic");
			foreach (XmlNode node in nl)
			{
				stat = new Statistic();

				stat.Type = (PartType)ElsaFen.General.ReadPath.ToInt16("type", node);
				stat.Quantity = ElsaFen.General.ReadPath.ToInt16("quantity", node);
				stat.Material = ElsaFen.General.ReadPath.ToString("material", node);
				stat.Wastepercentage = ElsaFen.General.ReadPath.ToDecimal("wastepercentage", node);
				stat.Total = ElsaFen.General.ReadPath.ToDecimal("total", node);
				stat.TotalWaste = ElsaFen.General.ReadPath.ToDecimal("totalwaste", node);
				Statistics.Add(stat);
			}

			OptimizeBuffer ob;

			Results.Items.Clear();

			nl = value.SelectNodes("order/results/result");
			foreach (XmlNode n in nl)
			{
				ob = new OptimizeBuffer();
				Results.Items.Add(ob);

				//main part
				WorkSheetItem wsi = new WorkSheetItem();
				wsi.Quantity = ElsaFen.General.ReadPath.ToInt16("quantity", n);
				wsi.Length = ElsaFen.General.ReadPath.ToInt16("length", n);
				wsi.Width = ElsaFen.General.ReadPath.ToInt16("width", n);
				wsi.Heigth = ElsaFen.General.ReadPath.ToDecimal("height", n);
				wsi.Material = ElsaFen.General.ReadPath.ToString("material", n);
				wsi.Description = ElsaFen.General.ReadPath.ToString("description", n);
				wsi.Usage = (Usage)ElsaFen.General.ReadPath.ToInt16("usage", n);

				wsi.Structure = (Directions)ElsaFen.General.ReadPath.ToInt16("structure", n);

				// Info is copied out, edited and written back, which works whether OptimizeInfo is
				// a value type or a reference type. The node's quantity is stored both on the main
				// part and on this info.
				OptimizeInfo info = ob.Info;
				info.Quantity = ElsaFen.General.ReadPath.ToInt16("quantity", n);
				info.TotalSurface = ElsaFen.General.ReadPath.ToDecimal("totalsurface", n);
				info.WasteSurface = ElsaFen.General.ReadPath.ToDecimal("wastesurface", n);
				info.WastePercentage = ElsaFen.General.ReadPath.ToDecimal("wastepercentage", n);
				info.CutLength = (float)ElsaFen.General.ReadPath.ToDecimal("cutlength", n);
				info.Cuts = ElsaFen.General.ReadPath.ToInt16("cuts", n);
				info.SawWidth = ElsaFen.General.ReadPath.ToInt16("sawwidth", n);
				ob.Info = info;

				ob.MainPart = wsi;

				XmlNodeList parts = n.SelectNodes("parts/part");
				foreach (XmlNode partnode in parts)
				{
					Part part = new Part();

					part.Type = (PartType)ElsaFen.General.ReadPath.ToInt16("type", partnode);
					part.Quantity = ElsaFen.General.ReadPath.ToInt16("quantity", partnode);
					part.Baselength = ElsaFen.General.ReadPath.ToDecimal("baselength", partnode);
					part.Baseheigth = ElsaFen.General.ReadPath.ToDecimal("baseheigth", partnode);
					part.Basewidth = ElsaFen.General.ReadPath.ToDecimal("basewidth", partnode);
					part.Length = ElsaFen.General.ReadPath.ToInt16("length", partnode);
					part.Width = ElsaFen.General.ReadPath.ToInt16("width", partnode);
					part.Heigth = ElsaFen.General.ReadPath.ToDecimal("height", partnode);
					part.Description = ElsaFen.General.ReadPath.ToString("description", partnode);
					part.Material = ElsaFen.General.ReadPath.ToString("material", partnode);
					part.ColorCode = ElsaFen.General.ReadPath.ToString("colorcode", partnode);
					part.L1 = ElsaFen.General.ReadPath.ToString("l1", partnode);
					part.L2 = ElsaFen.General.ReadPath.ToString("l2", partnode);
					part.W1 = ElsaFen.General.ReadPath.ToString("w1", partnode);
					part.W2 = ElsaFen.General.ReadPath.ToString("w2", partnode);
					part.Left = ElsaFen.General.ReadPath.ToInt16("left", partnode);
					part.Top = ElsaFen.General.ReadPath.ToInt16("top", partnode);
					part.Waste = ElsaFen.General.ReadPath.ToBoolean("waste", partnode);
					// Structure is free text here rather than a number: it is upper-cased and
					// compared with three words mapped to None, Horizontal and Vertical. Any other
					// text leaves the part's default structure.
					string s = ElsaFen.General.ReadPath.ToString("structure", partnode);
					if (s.ToUpper() == "GEEN") part.Structure = Directions.None;
					if (s.ToUpper() == "HORIZONTAAL") part.Structure = Directions.Horizontal;
					if (s.ToUpper() == "VERTICAAL") part.Structure = Directions.Vertical;
					ob.CutMaterial.Add(part);
				}

				// Usable parts are read with the same fields and the same structure mapping as the
				// parts above, but go to UsableMaterial.
				XmlNodeList usableparts = n.SelectNodes("usableparts/usablepart");
				foreach (XmlNode partnode in usableparts)
				{
					Part result = new Part();
					result.Type = (PartType)ElsaFen.General.ReadPath.ToInt16("type", partnode);
					result.Quantity = ElsaFen.General.ReadPath.ToInt16("quantity", partnode);
					result.Baselength = ElsaFen.General.ReadPath.ToDecimal("baselength", partnode);
					result.Baseheigth = ElsaFen.General.ReadPath.ToDecimal("baseheigth", partnode);
					result.Basewidth = ElsaFen.General.ReadPath.ToDecimal("basewidth", partnode);
					result.Length = ElsaFen.General.ReadPath.ToInt16("length", partnode);
					result.Width = ElsaFen.General.ReadPath.ToInt16("width", partnode);
					result.Heigth = ElsaFen.General.ReadPath.ToDecimal("height", partnode);
					result.Description = ElsaFen.General.ReadPath.ToString("description", partnode);
					result.Material = ElsaFen.General.ReadPath.ToString("material", partnode);
					result.ColorCode = ElsaFen.General.ReadPath.ToString("colorcode", partnode);
					result.L1 = ElsaFen.General.ReadPath.ToString("l1", partnode);
					result.L2 = ElsaFen.General.ReadPath.ToString("l2", partnode);
					result.W1 = ElsaFen.General.ReadPath.ToString("w1", partnode);
					result.W2 = ElsaFen.General.ReadPath.ToString("w2", partnode);
					result.Left = ElsaFen.General.ReadPath.ToInt16("left", partnode);
					result.Top = ElsaFen.General.ReadPath.ToInt16("top", partnode);
					result.Waste = ElsaFen.General.ReadPath.ToBoolean("waste", partnode);
					string s1 = ElsaFen.General.ReadPath.ToString("structure", partnode);
					if (s1.ToUpper() == "GEEN") result.Structure = Directions.None;
					if (s1.ToUpper() == "HORIZONTAAL") result.Structure = Directions.Horizontal;
					if (s1.ToUpper() == "VERTICAAL") result.Structure = Directions.Vertical;
					ob.UsableMaterial.Add(result);
				}
			}
		}

		/// <summary>
		/// Paints Results.Items[index] into a rectangle at the origin of the given width and height
		/// and returns that buffer. It returns null without drawing when there are no results, dest
		/// is null, either size is below 1, or index is negative or not below the count. For
		/// example, with 3 results, indexes 0 to 2 draw and 3 or -1 return null. clipimage goes to
		/// the buffer as its bool drawing flag.
		/// </summary>
		public OptimizeBuffer DrawResult(System.Drawing.Graphics dest, int width, int heigth, int index, bool clipimage, DrawSetup drawsetup)
		{
			if (_Results == null) return null;
			if (_Results.Items == null) return null;
			System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(0, 0, width, heigth);
			if (dest == null | bounds.Width < 1 | bounds.Height < 1 | Results.Items.Count <= index) return null;
			if (index > -1)
			{
				OptimizeBuffer ob = Results.Items[index];
				ob.DrawOptimizeBuffer(dest, bounds, clipimage, drawsetup);
				return ob;
			}
			return null;
		}

		/// <summary>
		/// Drops the subscribers of all six engine events, so later runs raise nothing until
		/// handlers are attached again.
		/// </summary>
		public void Init()
		{
			Start = null;
			Progress = null;
			MaterialStart = null;
			MaterialEnd = null;
			Error = null;
			Done = null;
		}

		//draw item from result list
		public OptimizeBuffer DrawResult(System.Drawing.Graphics dest, System.Drawing.Rectangle bounds, int index, DrawSetup drawsetup)
		{
			// Passes false as the bool drawing flag.
			return DrawResult(dest, bounds, index, false, drawsetup);
		}


		/// <summary>
		/// Makes the same checks as the width/height overload but draws into the caller's bounds,
		/// which need not start at the origin; Center is handed to DrawOptimizeBuffer unchanged.
		/// </summary>
		public OptimizeBuffer DrawResult(System.Drawing.Graphics dest, System.Drawing.Rectangle bounds, int index, bool Center, DrawSetup drawsetup)
		{
			if (_Results == null) return null;
			if (_Results.Items == null) return null;
			if (dest == null | bounds.Width < 1 | bounds.Height < 1 | Results.Items.Count <= index) return null;
			if (index > -1)
			{
				OptimizeBuffer ob = Results.Items[index];
				ob.DrawOptimizeBuffer(dest, bounds, Center, drawsetup);
				return ob;
			}
			return null;
		}

		/// <summary>
		/// Filled by LoadOrder from statistic nodes; Optimize leaves it unchanged.
		/// </summary>
		private List<Statistic> _Statistics;

		[XmlElement("statistics")]
		public List<Statistic> Statistics
		{
			get { return _Statistics; }
			set { _Statistics = value; }
		}

		/// <summary>
		/// One job per material, built by OpenOrder or LoadMultipleSetups. Optimize replaces each
		/// entry with its winning candidate, so after a run it holds the jobs whose buffers are in
		/// Results.
		/// </summary>
		JobList _MainJobs;

		[XmlElement("jobs")]
		public JobList MainJobs
		{
			get { return _MainJobs; }
			set { _MainJobs = value; }
		}

		private List<OptimizeJob> _Jobs;

		[XmlIgnore]
		public List<OptimizeJob> Jobs
		{
			get { return _Jobs; }
			set { _Jobs = value; }
		}

		CustomParts _CustomParts;

		[XmlIgnore]
		public CustomParts CustomParts
		{
			get { return _CustomParts; }
			set { _CustomParts = value; }
		}

		SideFinishingList _Finishing;

		[XmlElement("Finishing")]
		public SideFinishingList Finishing
		{
			get { return _Finishing; }
			set { _Finishing = value; }
		}

		/// <summary>
		/// Serialized under the element name Elements, which differs from the property name.
		/// </summary>
		Elements _PanelParts;

		[XmlElement("Elements")]
		public Elements PanelParts
		{
			get { return _PanelParts; }
			set { _PanelParts = value; }
		}

		Elements _LengthParts;

		[XmlElement("LengthElements")]
		public Elements LengthParts
		{
			get { return _LengthParts; }
			set { _LengthParts = value; }
		}

		/// <summary>
		/// Supplier and stock worksheet items in one list. Waste picks the tag on save, while
		/// Optimize splits the items by quantity into each job's own stock and vendor lists.
		/// </summary>
		WorkSheets _VendorItems;

		[XmlElement("vendoritems")]
		public WorkSheets VendorItems
		{
			get { return _VendorItems; }
			set { _VendorItems = value; }
		}

		WorkSheets _StockItems;

		[XmlElement("stockitems")]
		public WorkSheets StockItems
		{
			get { return _StockItems; }
			set { _StockItems = value; }
		}

		/// <summary>
		/// Run totals: Optimize resets them and then adds every buffer it keeps.
		/// </summary>
		OptimizeInfo _Info;

		[XmlElement("info")]
		public OptimizeInfo Info
		{
			get { return _Info; }
			set { _Info = value; }
		}

		/// <summary>
		/// Copied into each new panel job by LoadMultipleSetups; OpenOrder replaces it when the
		/// order holds a panel default.
		/// </summary>
		OptimizeSetup _PanelSetup;

		[XmlElement("Panel_Setup")]
		public OptimizeSetup PanelSetup
		{
			get { return _PanelSetup; }
			set { _PanelSetup = value; }
		}

		/// <summary>
		/// Default for every non-panel part. LoadMultipleSetups forces its FirstCut and
		/// CutDirection to Vertical before handing it to a job.
		/// </summary>
		OptimizeSetup _LengthSetup;

		[XmlElement("Length_Setup")]
		public OptimizeSetup LengthSetup
		{
			get { return _LengthSetup; }
			set { _LengthSetup = value; }
		}

		/// <summary>
		/// Adds one MaterialDetail for each distinct Refrance among non-empty panel and length
		/// parts, matched by exact string against Dimentions. Type and material come from the first
		/// part seen with that reference. Entries are never removed, so materials that no part uses
		/// any more stay listed. Example: on an empty list, references A, B, A add A and then B.
		/// </summary>
		public void CheckMaterials()
		{

			foreach (VelveRen.General.CustomPart e in _PanelParts.Items)
			{
				if (!e.Empty())
				{
					bool newpart = true;
					string s = e.Refrance;
					foreach (MaterialDetail i in _MaterialDetails.Items)
					{
						if (i.Dimentions == s)
						{
							newpart = false;
							break;
						}
					}
					if (newpart)
					{
						MaterialDetail d = new MaterialDetail();
						d.Dimentions = s;
						d.Type = e.Type;
						d.Material = e.Material;
						_MaterialDetails.Items.Add(d);
					}
				}
			}

			// Same pass for length parts; a reference already added from a panel part is not added
			// again.
			foreach (VelveRen.General.CustomPart e in _LengthParts.Items)
			{
				if (!e.Empty())
				{
					bool newpart = true;
					string s = e.Refrance;
					foreach (MaterialDetail i in _MaterialDetails.Items)
					{
						if (i.Dimentions == s)
						{
							newpart = false;
							break;
						}
					}
					if (newpart)
					{
						MaterialDetail d = new MaterialDetail();
						d.Dimentions = s;
						d.Type = e.Type;
						d.Material = e.Material;
						_MaterialDetails.Items.Add(d);
					}
				}
			}

		}

		/// <summary>
		/// Adds jobs for new materials but leaves the setups of existing jobs as they are.
		/// </summary>
		public void InitJobs()
		{
			LoadMultipleSetups();
		}

		/// <summary>
		/// Totals edge finishing per name. Every part, empty or not, is first expanded into one
		/// CustomPart per unit of quantity. Then each of a part's four edge strings adds to the
		/// SideFinishingList entry that GetFinishing returns for its name. Unlike Optimize, empty
		/// parts are not skipped here.
		/// </summary>
		public void CalcFinishing()
		{
			Finishing.Items.Clear();
			CustomParts.Items.Clear();

			//set op onderdelen zonder werkblad
			//CustomParts laden
			int cnt = 0;
			foreach (VelveRen.General.Element t in PanelParts.Items)
			{
				for (int i = 0; i < t.Quantity; i++)
				{
					cnt++;
					VelveRen.General.CustomPart cp = new VelveRen.General.CustomPart();
					cp.Copy(t);
					CustomParts.Items.Add(cp);
				}
			}

			foreach (VelveRen.General.Element t in LengthParts.Items)
			{
				for (int i = 0; i < t.Quantity; i++)
				{
					cnt++;
					VelveRen.General.CustomPart cp = new VelveRen.General.CustomPart();
					cp.Copy(t);
					CustomParts.Items.Add(cp);
				}
			}

			SideFinishing sf;
			string name;
			int extra, pos;
			string s;
			//finishing
			foreach (VelveRen.General.CustomPart cp in CustomParts.Items)
			{
				//1
				s = cp.L1;
				// An edge string is a name, optionally followed by a bar and an extra length:
				// ABS|20 adds 20 to the ExtraLength of ABS. A bar at the very start (pos 0) is not
				// split, so |20 is used whole as the name. A non-numeric tail leaves extra at 0,
				// and a null or empty edge is totalled under the empty name.
				extra = 0;
				if (s == null) s = "";
				pos = s.IndexOf("|");

				if (pos > 0)
				{
					name = s.Substring(0, pos);
					s = s.Substring(pos + 1);
					int.TryParse(s, out extra);
				}
				else
				{
					name = s;
				}

				sf = Finishing.GetFinishing(name);

				// Both long edges add the part's Length. Example: a 1000 x 400 part with L1 ABS|20
				// and L2 ABS adds 2000 to the Length of ABS and 20 to its ExtraLength.
				sf.Length += (decimal)cp.Length;
				sf.ExtraLength += (decimal)extra;


				//2
				s = cp.L2;
				extra = 0;
				if (s == null) s = "";
				pos = s.IndexOf("|");

				if (pos > 0)
				{
					name = s.Substring(0, pos);
					s = s.Substring(pos + 1);
					int.TryParse(s, out extra);
				}
				else
				{
					name = s;
				}

				sf = Finishing.GetFinishing(name);

				sf.Length += (decimal)cp.Length;
				sf.ExtraLength += (decimal)extra;

				//3
				s = cp.W1;
				extra = 0;
				if (s == null) s = "";
				pos = s.IndexOf("|");

				if (pos > 0)
				{
					name = s.Substring(0, pos);
					s = s.Substring(pos + 1);
					int.TryParse(s, out extra);
				}
				else
				{
					name = s;
				}

				sf = Finishing.GetFinishing(name);

				// The two width edges add Width instead of Length.
				sf.Length += (decimal)cp.Width;
				sf.ExtraLength += (decimal)extra;

				//4
				s = cp.W2;
				extra = 0;
				if (s == null) s = "";
				pos = s.IndexOf("|");

				if (pos > 0)
				{
					name = s.Substring(0, pos);
					s = s.Substring(pos + 1);
					int.TryParse(s, out extra);
				}
				else
				{
					name = s;
				}

				sf = Finishing.GetFinishing(name);

				sf.Length += (decimal)cp.Width;
				sf.ExtraLength += (decimal)extra;

			}
		}

		public void LoadMultipleSetups()
		{
			// Builds missing jobs without resetting the existing ones.
			LoadMultipleSetups(false);
		}

		public void LoadMultipleSetups(bool update)
		{
			// CheckMaterials runs first, so every part reference has a MaterialDetail, and the
			// loop then makes sure each MaterialDetail has a job. With update, each existing job
			// of a matching material also gets the current default setup again, which discards its
			// own setup changes.
			CheckMaterials();
			bool nieuw;
			OptimizeSetup os;

			foreach (MaterialDetail md in _MaterialDetails.Items)
			{
				nieuw = true;
				foreach (OptimizeJob e in _MainJobs.Items)
				{
					// Matches on the Dimentions string; nieuw stays true when no existing job uses
					// this material yet.
					if (e.Setup.MaterialDetail.Dimentions == md.Dimentions)
					{
						nieuw = false;
						if (update)
						{
							// Every job receives its own copy of the default setup (OptimizeSetup is
							// a struct), so each keeps its own MaterialDetail.
							if (md.Type == PartType.Panel)
								os = _PanelSetup;
							else
							{
								// Length jobs always start with a vertical first cut and cut
								// direction. This also changes LengthSetup itself.
								_LengthSetup.FirstCut = Directions.Vertical;
								_LengthSetup.CutDirection = Directions.Vertical;
								os = _LengthSetup;
							}

							os.MaterialDetail = md;
							os.Changed = false;

							e.Setup = os;
						}

					}

				}
				// A material without a job gets a new job at the end of MainJobs, built from the
				// default setup for its type.
				if (nieuw)
				{
					OptimizeJob oj = new OptimizeJob();

					if (md.Type == PartType.Panel)
						os = _PanelSetup;
					else
					{
						_LengthSetup.FirstCut = Directions.Vertical;
						_LengthSetup.CutDirection = Directions.Vertical;
						os = _LengthSetup;
					}
					os.MaterialDetail = md;
					os.Changed = false;
					oj.Setup = os;

					MainJobs.Items.Add(oj);
				}

			}

		}

		/// <summary>
		/// Runs every job in MainJobs. Start and a Progress of 0 are raised first. Done is raised
		/// at the end whether the run completed or stopped with a VelveRenException, while any
		/// other exception leaves the method before Done.
		/// </summary>
		public void Optimize()
		{
			try
			{


				if (Start != null) Start(this, new EventArgs());

				if (Progress != null) Progress(0, "");

				// Creates jobs for materials that appeared since the last run; existing jobs keep
				// their setups.
				InitJobs();
				//load all custompart
				_CustomParts.Items.Clear();

				int cnt = 0;
				// Expands each non-empty part into one CustomPart per unit, so a part with
				// quantity 3 gives three entries. Within this method the list only serves the
				// check below.
				foreach (VelveRen.General.Element t in _PanelParts.Items)
				{
					if (!t.Empty())
					{

						for (int i = 0; i < t.Quantity; i++)
						{
							VelveRen.General.CustomPart cp = new VelveRen.General.CustomPart();
							cp.Copy(t);
							_CustomParts.Items.Add(cp);
							cnt++;
						}
					}
				}


				foreach (VelveRen.General.Element t in _LengthParts.Items)
				{
					if (!t.Empty())
					{

						for (int i = 0; i < t.Quantity; i++)
						{
							VelveRen.General.CustomPart cp = new VelveRen.General.CustomPart();
							cp.Copy(t);
							_CustomParts.Items.Add(cp);
							cnt++;
						}
					}
				}

				// No non-empty part with a positive quantity: Error receives a VelveRenException
				// with ID 10000, which is then thrown and caught at the end. The run ends without
				// new results but still raises Done, and Results and Info still hold the previous
				// run because they are only cleared after this check.
				if (_CustomParts.Items.Count == 0)
				{
					VelveRenException e = new VelveRenException();
					e.ID = 10000;
					if (Error != null) Error(e);
					throw e;
				}


				//make opt. statistics
				Results.Items.Clear();
				_Info.Init();
				JobList candidates = new JobList();


				string currref = "";


				// The loop goes by index because each entry is replaced by its winning candidate
				// at the end of the pass.
				for (int ip = 0; ip < MainJobs.Items.Count; ip++)
				{



					OptimizeJob oj = MainJobs.Items[ip];
					Parts _mainparts = new Parts();

					// Only parts whose Refrance equals this job's material Dimentions are
					// gathered, from the panel list for panel jobs and from the length list
					// otherwise.
					if (_MainJobs.Items[ip].Setup.Type == PartType.Panel)
					{

						foreach (VelveRen.General.Element e in _PanelParts.Items)
						{
							if (!e.Empty() && e.Refrance == _MainJobs.Items[ip].Setup.MaterialDetail.Dimentions) _mainparts.Add(e.Quantity, e.Length, e.Width, e.Heigth, e.Structure, e.Type, e.Material);

						}

					}
					else
					{
						foreach (VelveRen.General.Element e in _LengthParts.Items)
						{
							if (!e.Empty() && e.Refrance == _MainJobs.Items[ip].Setup.MaterialDetail.Dimentions) _mainparts.Add(e.Quantity, e.Length, e.Width, e.Heigth, e.Structure, e.Type, e.Material);

						}
					}

					// The candidate list is reused for every main job and cleared first.
					candidates.Items.Clear();


					_mainparts.SortItems();

					cnt = 0;
					foreach (Part p in _mainparts.Items)
					{
						cnt += p.Quantity;
					}

					if (cnt > 100)
						cnt = 1;
					else
						cnt = _mainparts.Items.Count;
					if (cnt == 0) cnt = 1;
					oj.CurrIndex = 1;


					// A panel setup with no fixed cut direction is tried twice, as CutOption 0 and
					// 1, by two new jobs sharing the same setup. Otherwise the job itself is the
					// only candidate, with CutOption 0 for Vertical, 1 for Horizontal, and left as
					// it was for any other direction.
					if (oj.Setup.CutDirection == Directions.None & oj.Setup.Type == PartType.Panel)
					{

						OptimizeJob oj1 = new OptimizeJob();
						oj1.CutOption = 0;
						oj1.Setup = oj.Setup;
						oj1.CurrIndex = oj.CurrIndex;
						candidates.Items.Add(oj1);

						oj1 = new OptimizeJob();
						oj1.CutOption = 1;
						oj1.Setup = oj.Setup;
						oj1.CurrIndex = oj.CurrIndex;
						candidates.Items.Add(oj1);
					}
					else
					{

						if (oj.Setup.CutDirection == Directions.Vertical) oj.CutOption = 0;
						if (oj.Setup.CutDirection == Directions.Horizontal) oj.CutOption = 1;
						candidates.Items.Add(oj);

					}

					OptimizeJob bestJob = null;
					WorkSheets stockItems;
					WorkSheets vendorItems;


					stockItems = new WorkSheets();
					vendorItems = new WorkSheets();
					foreach (OptimizeJob j in candidates.Items)
					{



						// Each candidate gets its own copy of the sorted part list of this
						// material.
						j.MainParts.Items.Clear();
						for (int k = 0; k < _mainparts.Items.Count; k++)
						{
							Part p = _mainparts.Items[k];
							j.MainParts.AddPart(p);

						}

						j.MainVendorItems.Items.Clear();
						j.MainStockItems.Items.Clear();


						stockItems.Items.Clear();
						vendorItems.Items.Clear();


						foreach (WorkSheetItem wsi in _VendorItems.Items)
						{
							if (wsi.Refrance == j.Setup.MaterialDetail.Dimentions & !wsi.Bloked)
							{
								// Worksheet items with a positive quantity go into the stock list
								// and the rest into the vendor list; blocked items and items of
								// another material are left out.
								if (wsi.Quantity > 0)
									stockItems.Add(wsi.Duplicate());
								else
									vendorItems.Add(wsi.Duplicate());
							}
						}

						j.MainStockItems = stockItems;
						j.MainVendorItems = vendorItems;

						//load custom handlers
						j.InitHandlers();
						// These lines add the engine's current subscriber lists to the job's
						// events, so handlers attached to the engine afterwards do not reach this
						// job.
						j.Progress += Progress;
						j.MaterialStart += MaterialStart;
						j.MaterialEnd += MaterialEnd;
						j.Error += Error;

						{
							// MaterialStart is raised only when the material differs from the
							// previous candidate's, so the two cut variants of one panel material
							// announce it once.
							if (j.Setup.MaterialDetail.Dimentions != currref)
							{
								currref = j.Setup.MaterialDetail.Dimentions;
								if (MaterialStart != null) MaterialStart("Bezig met calculeren : " + currref);
							}
							j.Optimize();

							// The lowest WastePercentage wins; on a tie the earlier candidate,
							// CutOption 0, is kept.
							if (bestJob == null) bestJob = j;

							if (bestJob.Info.WastePercentage > j.Info.WastePercentage) bestJob = j;
						}



					}


					if (bestJob != null)
					{
						// The winner replaces the original job, so a panel job without a cut
						// direction becomes the chosen variant.
						_MainJobs.Items[ip] = bestJob;

						foreach (OptimizeBuffer ob in bestJob.OptimizeResult)
						{
							_Results.Items.Add(ob);
							// Surfaces are weighted by buffer quantity, and the percentage is
							// recomputed after each buffer. Example: buffers with TotalSurface
							// 100, WasteSurface 10, Quantity 2 and then 50, 20, 1 give totals 250
							// and 40, so 40 / 2.5 = 16. A running TotalSurface of zero makes the
							// decimal division throw.
							_Info.Quantity += ob.Info.Quantity;
							_Info.TotalSurface += ob.Info.TotalSurface * ob.Info.Quantity;
							_Info.WasteSurface += ob.Info.WasteSurface * ob.Info.Quantity;
							_Info.WastePercentage = _Info.WasteSurface / (_Info.TotalSurface / 100);
						}


					}


				}

			}
			catch (VelveRenException)
			{
			}
			if (Done != null) Done(this, new EventArgs());

		}

		public OptimizeEngine()
		{
			// Creates every collection and both default setups so no property starts null;
			// XmlSerializer also runs this constructor for the engine that LoadFromFile reads. The
			// panel default gets type Panel and the length default gets type Beam.
			_DrawSetup = new DrawSetup();
			_Statistics = new List<Statistic>();
			_Info = new OptimizeInfo();
			_MainJobs = new JobList();
			_Jobs = new List<OptimizeJob>();
			_Reports = new VelveRen.General.ReportList();
			_Results = new JobResults();
			_Type = OptimizeType.Simpel;

			_VendorItems = new WorkSheets();
			_StockItems = new WorkSheets();


			_ProductionItems = new VelveRen.General.ProductionItems();
			_PanelParts = new Elements();
			_LengthParts = new Elements();


			_CustomParts = new CustomParts();
			_Finishing = new SideFinishingList();


			//default setups
			_PanelSetup = new OptimizeSetup();
			_PanelSetup.Type = PartType.Panel;
			_LengthSetup = new OptimizeSetup();
			_LengthSetup.Type = PartType.Beam;


			_MaterialDetails = new MaterialDetails();

			_JobInfo = new OptimizeJobInfo();
		}

		//events
		public event EventHandler Start;

		/// <summary>
		/// Raised with 0 and an empty text when a run starts, and forwarded to every candidate job.
		/// </summary>
		public event Progress Progress;

		public event MaterialStart MaterialStart;

		public event MaterialEnd MaterialEnd;

		public event EventHandler Done;

		/// <summary>
		/// Optimize raises it before throwing its own exception, and candidate jobs receive it as
		/// their own handler.
		/// </summary>
		public event OptimizeError Error;

		//events end


		//io
		//save engine state
		public bool SaveToFile(string FileName)
		{

			// Serializes the whole engine to the file with XmlSerializer, overwriting any existing
			// file; properties marked XmlIgnore are skipped. Returns false for a null name or when
			// anything throws, and true otherwise.
			if (FileName == null) return false;

			try
			{
				XmlSerializer formatter = new XmlSerializer(typeof(OptimizeEngine));
				using (TextWriter writer = new StreamWriter(FileName))
					formatter.Serialize(writer, this);

				return true;
			}
			catch (Exception)
			{
				return false;
			}

		}

		//load engine state
		public void LoadFromFile(string FileName)
		{
			// Unlike SaveToFile, errors from reading or deserializing are not caught. The file is
			// read into a separate engine whose values are then copied onto this one, so
			// references that callers hold to this engine keep working.
			XmlSerializer formatter = new XmlSerializer(typeof(OptimizeEngine));
			OptimizeEngine oe;
			using (TextReader reader = new StreamReader(FileName))
				oe = (OptimizeEngine)formatter.Deserialize(reader);
			// Takes over every value the file holds: the serialized properties.
			foreach (System.Reflection.PropertyInfo pi in typeof(OptimizeEngine).GetProperties())
				if (pi.CanWrite && !pi.IsDefined(typeof(XmlIgnoreAttribute), false))
					pi.SetValue(this, pi.GetValue(oe, null), null);

		}
	}
}
