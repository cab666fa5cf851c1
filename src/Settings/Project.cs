/*
 * Project is the root setting object: it owns the element, workspace, selrovo table, event, action
 * and profile collections, and saves and loads itself as a tree of SMLPItem nodes built by
 * reflection over its public properties. Saving runs CreateStream, where AddPItems numbers every
 * collection member and records link properties, then writes the link targets' numbers and
 * serializes an SMLProject; CreateStream2 encrypts that XML with SkipJack in 8-byte blocks and
 * stores it as base64 in an SMLProject2. Loading runs the reverse path through OpenFile and
 * LoadProject, where ReadPItems rebuilds objects, registers them by number and queues links that
 * are set only after the whole tree is read. A plain-XML snapshot from CreateStream drives the
 * IsSaved change check. Element property changes are turned into events and passed to every
 * action, and SNMP credential settings come with strength and length checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Linq.Expressions;
using Rensatix.Attributes;
using Rensatix.Selrovo;
using Rensatix.Events;
using Rensatix.Actions;
using Rensatix.Elements;
using Rensatix.Profiles;
using Rensatix.Help;
using Rensatix.Devices;
using System.Windows.Forms;
using Rensatix.Resources;
using Rensatix.Items;
using Rensatix.Tools;
using System.Drawing;

namespace Rensatix.Settings
{
	[Serializable()]
	public class Project : Setting
	{
        /// <summary>
        /// Load-time map from the Ref numbers stored in the file to the objects created or matched
        /// for them; LoadProject creates it fresh, ReadPItems fills it and link resolution looks
        /// targets up here.
        /// </summary>
        private Dictionary<int, object> DictObj;
        /// <summary>
        /// Load-time queue of link properties waiting for their target. They are set only after the
        /// whole tree is read, because a link may point to an object that appears later in the
        /// file.
        /// </summary>
        private List<Req> ListReq;
        /// <summary>
        /// Save-time map from each collection member to the Ref number it was given; it exists only
        /// while CreateStream runs.
        /// </summary>
        private Dictionary<object, int> DictRef;
        /// <summary>
        /// Save-time map from a link item to the object it points to; CreateStream later writes
        /// that object's Ref number into the item's Value.
        /// </summary>
        private Dictionary<SMLPItem, object> DictLink;
        /// <summary>
        /// Collections created in the constructor and exposed through read-only properties; on load
        /// they are filled in place, not replaced.
        /// </summary>
        private ElementCollection _elements;
        private EventCollection _events;
        private SelrovoTables _selrovoTables;
        private EventActionCollection _actions;
        private ProfileCollection _profiles;
        private WorkspaceCollection _workspaces;
        /// <summary>
        /// Fills object o from the items in prj. Each public property without XmlIgnore is matched
        /// with the item of the same name, and a property with no item keeps its current value.
        /// Single() throws if two items share a name. Link properties are queued, collections are
        /// either filled with new instances or mapped onto existing members, and scalar values are
        /// parsed from the item.
        /// </summary>
        protected void ReadPItems(List<SMLPItem> prj, object o)
        {
            foreach (PropertyInfo p in o.GetType().GetProperties())
            {
                if (p.GetCustomAttributes(typeof(XmlIgnoreAttribute), true).Length > 0)
                    continue;
                var pc = prj.Where(a => a.Name.Equals(p.Name));
                if (pc.Count() == 0) 
                    continue;
                SMLPItem pp = pc.Single();
                // For a link property the item's Value holds the Ref number of the target object;
                // int.Parse throws on a non-numeric value.
                if (p.GetCustomAttributes(typeof(XmlSaveLinkAttribute), true).Length > 0)
                {
                    Req req = new Req();
                    req.Idx = int.Parse(pp.Value);
                    req.Obj = o;
                    req.Prop = p;
                    ListReq.Add(req);
                }
                else
                {
                    if (p.PropertyType.GetInterfaces().Contains(typeof(ICollection)))
                    {
                        ICollection c = (ICollection)p.GetValue(o, null);
                        // XmlDoNotCreate means the collection's members already exist or are built
                        // by their owner, so saved items are mapped onto existing members instead
                        // of being added as new objects.
                        if (p.GetCustomAttributes(typeof(XmlDoNotCreateAttribute), true).Length > 0)
                        {
                            // Slots are rebuilt from the type names stored as item names.
                            // UpdatePorts runs once all slots are in, and continue then skips the
                            // position-based mapping loop below for the slot collection.
                            if ((o is Backbone22Element) && (c is SlotCollection))
                            {
                                Backbone22Element bbe = o as Backbone22Element;
                                bbe.Slots.Clear();
                                foreach (var pi in pp.Items)
                                {
                                    SMLPItem pip = pi;
                                    // The type is looked up by full name in this class's own
                                    // assembly. An unknown name returns from the whole ReadPItems
                                    // call, so the remaining properties of o stay unread.
                                    Type type = this.GetType().Assembly.GetType(pip.Name);
                                    if (type == null) return;
                                    SlotBase ins = (SlotBase)Activator.CreateInstance(type);
                                    bbe.Slots.Add(ins);

                                }
                                bbe.UpdatePorts();
                                continue;
                            }
                            // Only PortSfpElement items are read, into a temporary instance. Its
                            // Module is then copied onto the existing port with the same Name, and
                            // Single() throws unless exactly one port matches. There is no
                            // continue here, so the ports also go through the mapping loop below.
                            if ((o is Switch2G6S116EElement)&&(c is PortElementCollection))
                            {
                                var swi = o as Switch2G6S116EElement;
                                foreach (var pi in pp.Items)
                                {
                                    SMLPItem pip = pi;
                                    Type type = this.GetType().Assembly.GetType(pip.Name);
                                    if (type == null) return;
                                   
                                    if (!type.Equals(typeof(PortSfpElement)))
                                        continue;
                                    PortSfpElement bbPort = (PortSfpElement)Activator.CreateInstance(type);
                                    ReadPItems(pip.Items,bbPort);
                                    var port = swi.Ports.Cast<PortElement>().Where(bbe => bbe.Name.Equals(bbPort.Name)).Single();
                                    ((PortSfpElement)port).Module = bbPort.Module;
                                }
                            }

                            // ii pairs members of c with pp.Items by position, so c must enumerate
                            // in the saved order and must not have more members than there are
                            // saved items.
                            int ii = 0;
                            foreach (object o2 in c)
                            {
                                // For a Backbone22Element, only port members are registered. Each
                                // is matched by name to a port in bbe.Ports, and ii advances only
                                // for them.
                                if (o is Backbone22Element)
                                {
                                    if ((c is PortElementCollection) && (o2 is PortElement))
                                    {
                                        Backbone22Element bbe = o as Backbone22Element;
                                        var bbPort = o2 as PortElement;
                                        var port = bbe.Ports.Cast<PortElement>().Where(bbe2 => bbe2.Name.Equals(bbPort.Name)).Single();
                                        DictObj.Add(pp.Items[ii].Ref, port);
                                        ii++;                                  
                                    }
                                }
                                else
                                {
                                    
                                    // For other owners, each existing member is registered under
                                    // its saved Ref. Only its link properties are read from the
                                    // matching child items; its other values are left as they are.
                                    DictObj.Add(pp.Items[ii].Ref, o2);
                                    foreach (PropertyInfo p2 in o2.GetType().GetProperties())
                                    {
                                        if (p2.GetCustomAttributes(typeof(XmlSaveLinkAttribute), true).Length > 0)  
                                        {
                                            var pcs = pp.Items[ii].Items.Where(c2 => c2.Name.Equals(p2.Name));
                                            if (pcs.Count() == 0)
                                                continue;
                                            Req req = new Req();
                                            req.Idx = int.Parse(pcs.Single().Value);
                                            req.Obj = o2;
                                            req.Prop = p2;
                                            ListReq.Add(req);
                                        }
                                    }
                                    ii++;
                                }
                            }
                        }
                        else
                        {
                            // Ordinary collections get a new instance for each item. The instance
                            // is filled recursively, registered by Ref, and appended through the
                            // collection type's public Add method found by reflection. The
                            // collection is not cleared first.
                            foreach (var pi in pp.Items)
                            {
                                SMLPItem pip = pi;
                                Type type = this.GetType().Assembly.GetType(pip.Name);
                                if (type == null) return;
                                var o2 = Activator.CreateInstance(type);
                                ReadPItems(pip.Items, o2);
                                DictObj.Add(pip.Ref, o2);
                                MethodInfo m = p.PropertyType.GetMethod("Add");
                                m.Invoke(c, new object[] { o2 });
                            }
                        }
                    }
                    else
                    {
                        // Properties that cannot be both read and written, and properties of a
                        // Setting subtype, are skipped on load.
                        if (!p.CanRead || !p.CanWrite)
                            continue;
                        if (p.PropertyType.IsSubclassOf(typeof(Setting)))
                        {
                            continue;
                        }
                        else
                        {
                            // A non-null Sml payload is assigned as it is, matching the SMLConfig
                            // branch in AddPItems.
                            if (pp.Sml != null)
                            {
                                p.SetValue(o, pp.Sml, null);
                                continue;
                            }
                            // Value types: enums go through Enum.Parse, which accepts the name
                            // written by ToString on save. Primitives are parsed, and other
                            // structs are created and filled from child items.
                            if (p.PropertyType.IsValueType)//Not null
                            {
                                string value = pp.Value;
                                if (p.PropertyType.IsEnum)
                                {
                                    p.SetValue(o, (System.Enum.Parse(p.PropertyType, value)), null);
                                }
                                else
                                {
                                    if (p.PropertyType.IsClass)
                                    {
                                        p.SetValue(o, value, null);
                                    }
                                    else
                                    {
                                        // Only int and bool are parsed; any other primitive
                                        // property, such as a double, keeps its current value.
                                        if (p.PropertyType.IsPrimitive)
                                        {
                                            if (p.PropertyType.Equals(typeof(int)))
                                            {
                                                p.SetValue(o, int.Parse(value), null);
                                            }
                                            if (p.PropertyType.Equals(typeof(bool)))
                                            {
                                                p.SetValue(o, bool.Parse(value), null);
                                            }
                                            continue;
                                        }

                                        var o2 = Activator.CreateInstance(p.PropertyType);
                                        // Color is saved as ColorRgb child items, so it is read
                                        // into a ColorRgb that starts as black and converted back,
                                        // instead of being filled field by field.
                                        if (p.PropertyType.Equals(typeof(Color)))
                                        {
                                            var color = new ColorRgb(Color.Black);
                                            this.ReadPItems(pp.Items, color);
                                            o2 = color.ToColor();

                                        }
                                        else
                                        {
                                            ReadPItems(pp.Items, o2);
                                        }
                                        p.SetValue(o, o2, null);
                                    }
                                }
                            }
                            else
                             if (p.PropertyType.Equals(typeof(string)))
                            {
                                // A string with no Value reads back as "", so a null string on
                                // save becomes an empty string after load. Reference types that
                                // are neither SMLConfig nor string are ignored here.
                                string value = pp.Value;
                                if (value == null) { value = ""; }
                                p.SetValue(o, value, null);

                            }


                        }

                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds this project from a deserialized tree. SelrovoTables is cleared first because
        /// the constructor already added three default tables and loading appends the saved ones.
        /// </summary>
        public void LoadProject(SMLProject p)
        {
            this.SelrovoTables.Clear();
            DictObj = new Dictionary<int, object>();
            ListReq = new List<Req>();
            ReadPItems(p.Items, this);
            // Links are set here, after every object is registered. A Ref with no registered
            // object throws KeyNotFoundException.
            foreach (Req r in ListReq)
            {
                r.Prop.SetValue(r.Obj, DictObj[r.Idx], null);
            }
            // Files without one of the three standard tables get a new empty one, so the casts in
            // FillAllSelrovoInOut and the device methods find each table.
            if (this.SelrovoTables.GetTable("Devices") == null)
            {
                this.SelrovoTables.Add(new SelrovoTable_Devices());
            }
            if (this.SelrovoTables.GetTable("Inputs") == null)
            {
                this.SelrovoTables.Add(new SelrovoTable_DevInputs());
            }
            if (this.SelrovoTables.GetTable("Outputs") == null)
            {
                this.SelrovoTables.Add(new SelrovoTable_DevOutputs());
            }
            this.FillAllSelrovoInOut();
        }
        /// <summary>
        /// For every device row, adds that device's inputs and outputs to the Inputs and Outputs
        /// tables through the Devices table.
        /// </summary>
        private void FillAllSelrovoInOut()
        {
            SelrovoTable_Devices mt = (SelrovoTable_Devices)this.SelrovoTables.GetTable("Devices");
            SelrovoTable_DevInputs mti = (SelrovoTable_DevInputs)this.SelrovoTables.GetTable("Inputs");
            SelrovoTable_DevOutputs mto = (SelrovoTable_DevOutputs)this.SelrovoTables.GetTable("Outputs");
            for (int i = 0; i < mt.Rows.Count; i++)
            {
                var dd = (SelrovoRow_Device)mt.Rows[i];
                mt.AddDeviceInOut(mti, mto, dd);
            }

        }

        /// <summary>
        /// Returns false and changes nothing if the row is not in the Devices table; otherwise the
        /// Devices table removes it together with its input and output rows.
        /// </summary>
        public bool RemoveSelrovoDevice(SelrovoRow_Device ddel)
        {

            SelrovoTable_Devices mt = (SelrovoTable_Devices)this.SelrovoTables.GetTable("Devices");
            SelrovoTable_DevInputs mti = (SelrovoTable_DevInputs)this.SelrovoTables.GetTable("Inputs");
            SelrovoTable_DevOutputs mto = (SelrovoTable_DevOutputs)this.SelrovoTables.GetTable("Outputs");
            if (!mt.Rows.Cast<SelrovoRow_Device>().Contains(ddel))
                return false;
            mt.Remove(mti, mto, ddel);
            return true;
        }    
        /// <summary>
        /// Rejects a row whose SelrovoId equals that of a row already present. After AddRow, the
        /// row is checked for again; if it is not found, false is returned and no inputs or outputs
        /// are added.
        /// </summary>
        public bool AddSelrovoDevice(SelrovoRow_Device dnew)
        {
            SelrovoTable_Devices mt = (SelrovoTable_Devices)SelrovoTables.GetTable("Devices");
            SelrovoTable_DevInputs mti = (SelrovoTable_DevInputs)SelrovoTables.GetTable("Inputs");
            SelrovoTable_DevOutputs mto = (SelrovoTable_DevOutputs)SelrovoTables.GetTable("Outputs");
            for (int i = 0; i < mt.Rows.Count; i++)
            {
                var dd = (SelrovoRow_Device)mt.Rows[i];
                if (dnew.SelrovoId.Equals(dd.SelrovoId))
                    return false;
            }
            mt.AddRow(dnew);
  
           
            if (!mt.Rows.Cast<SelrovoRow_Device>().Contains(dnew))
                return false;

            mt.AddDeviceInOut(mti, mto, dnew);
                        
            return true;

        }
        /// <summary>
        /// Renames type and value strings in an item tree in place, walking it depth first. A null
        /// item list stops the recursion.
        /// </summary>
        private void RepairItems(List<SMLPItem> prj, Project project)
        {
            if (prj == null) return;
            foreach (var p in prj)
            {
                if ((p.Name != null) && (p.Name.Contains("Switch2G2710EElement")))
                {
                    p.Name = p.Name.Replace("Switch2G2710EElement", "Switch2G2710FElement");
                }

               else if ((p.Name != null) && (p.Name.Contains("DeviceConfig")))
                {
                    // Only the first item of the first cache is checked and rewritten.
                    if ((p.Sml != null)&&(p.Sml.Caches != null))
                      if (p.Sml.Caches[0].Items[0].Value.Contains("Device2G2710E"))
                        {
                            p.Sml.Caches[0].Items[0].Value = p.Sml.Caches[0].Items[0].Value.Replace("Device2G2710E", "Device2G2710F");
                    }
                }
               else if ((p.Name != null) && (p.Name.Contains("SwitchItem")))
               {
                    // A SwitchItem node needs at least one child item, because its first child's
                    // Value is compared with the listed values.
                    if (p.Items[0].Value.Equals("167")) p.Name = p.Name.Replace("SwitchItem", "Switch2G2710FItem");
                    if (p.Items[0].Value.Equals("209")) p.Name = p.Name.Replace("SwitchItem", "Switch2G2710FItem");
                    if (p.Items[0].Value.Equals("221")) p.Name = p.Name.Replace("SwitchItem", "Switch2G2710FItem");
                    if (p.Items[0].Value.Equals("245")) p.Name = p.Name.Replace("SwitchItem", "Switch2G2710FItem");
                    if (p.Items[0].Value.Equals("257")) p.Name = p.Name.Replace("SwitchItem", "Switch2G2710FItem");
                    if (p.Items[0].Value.Equals("269")) p.Name = p.Name.Replace("SwitchItem", "Switch2G2710FItem");
                    if (p.Items[0].Value.Equals("281")) p.Name = p.Name.Replace("SwitchItem", "Switch2G2710FItem");

                }




                RepairItems(p.Items, project);
            }
        }
        /// <summary>
        /// Builds the 10-byte key: pwd is padded with '?' to at least 10 characters, and the first
        /// 10 are cast to bytes, keeping the low 8 bits of each character. Example: "abc" becomes
        /// "abc???????". Only the first 10 characters count, so longer passwords that share them
        /// give the same key. key must hold at least 10 bytes.
        /// </summary>
        protected static void Password2Key(string pwd, ref Byte[] key)
        {
            string s = pwd.PadRight(10, '?');
            string ss = s.Substring(0, 10);
             for (int i = 0; i < 10; i++)
             {
             key[i] = (byte)ss[i];
             }
        }
        /// <summary>
        /// Reads the outer SMLProject2 XML, base64-decodes StreamData, decrypts it block by block
        /// with the key from pwd, and deserializes the result as an SMLProject.
        /// </summary>
        public static Project OpenFile(string filename, string pwd)
        {
            MemoryStream ms = new MemoryStream(File.ReadAllBytes(filename));
            XmlSerializer xmls = new XmlSerializer(typeof(SMLProject2));
            var p = (SMLProject2)xmls.Deserialize(ms);
            MemoryStream ms3 = new MemoryStream(Convert.FromBase64String(p.StreamData));
            var key = new Byte[10];
            Password2Key(pwd, ref key);
            MemoryStream ms2 = new MemoryStream();
            ms3.Position = 0;
            while (true)
            {
                Byte[] bd = new Byte[8];
                // CreateStream2 always writes a whole number of 8-byte blocks, so each read
                // returns 8 bytes until the end, when it returns 0.
                int i = ms3.Read(bd, 0, 8);
                if (i == 0)
                    break;
                SkipJack.Decrypt(ref bd, key);
                for (int l = 0; l < 8; l++)
                {
                    // CreateStream2 pads the last block with zero bytes. Turning every zero byte
                    // into a space makes that padding trailing whitespace after the XML root
                    // element; a NUL character is not allowed in XML.
                    if (bd[l] == 0)
                    {
                        bd[l] = 32;
                    }
                }

                ms2.Write(bd, 0, 8);
            }
            XmlSerializer xmls2 = new XmlSerializer(typeof(SMLProject));
            ms2.Position = 0;
            var p3 = (SMLProject)xmls2.Deserialize(ms2);
            // The new Project's default tables are cleared and rebuilt by LoadProject.
            Project sp = new Project();
            sp.LoadProject(p3);
            // Takes a snapshot right after loading, so IsSaved reports true until something
            // changes.
            sp.MakeSaved();
            return sp;
        }
		/// <summary>
		/// Inverse of ReadPItems: adds one item per public property without XmlIgnore. Collection
		/// members get consecutive Ref numbers from id, depth first, and are named with their
		/// type's FullName, which ReadPItems resolves through the assembly. Example: starting at 1,
		/// a collection's first member gets 1, its own nested members get 2 and 3, and the next
		/// sibling gets 4.
		/// </summary>
		protected void AddPItems(List<SMLPItem> prj,ref int id, Object o)
        {
            foreach (PropertyInfo p in o.GetType().GetProperties())
            {
                if (p.GetCustomAttributes(typeof(XmlIgnoreAttribute), true).Length > 0)
                     continue;
                SMLPItem pp = new SMLPItem();
                pp.Name = p.Name;
                if (p.Name == "DeviceConfig")
                {
                    pp.Name = p.Name;
                }


                // A link property writes an item only when it has a target. Its Value stays empty
                // until CreateStream looks up the target's Ref.
                if (p.GetCustomAttributes(typeof(XmlSaveLinkAttribute), true).Length > 0)
                {
                    var o2 = p.GetValue(o, null);
                    if (o2 != null)
                    {
                        DictLink.Add(pp, o2);
                        prj.Add(pp);
                    }


                }
                else
                {
                    if (p.PropertyType.GetInterfaces().Contains(typeof(ICollection)))
                    {
                        ICollection c = (ICollection)p.GetValue(o, null);
                        pp.Items = new List<SMLPItem>();
                        foreach (var v in c)
                        {
                            var p2 = new SMLPItem();
                            p2.Ref = id++;
                            // DictRef.Add throws if the same object is a member of two saved
                            // collections.
                            DictRef.Add(v, p2.Ref);
                            p2.Name = v.GetType().FullName;
                            p2.Items = new List<SMLPItem>();
                            this.AddPItems(p2.Items, ref id, v);
                            pp.Items.Add(p2);
                        }
                    }
                    else
                    {
                        // A Setting-typed property still gets an item holding only its name, added
                        // below; ReadPItems skips such properties on load.
                        if (!p.CanRead || !p.CanWrite)
                            continue;
                        if (p.PropertyType.IsSubclassOf(typeof(Setting)))
                        {
                            var s = p.ToString();
                        }
                        else
                        {
                           // SMLConfig is compared by full type name and stored whole in Sml.
                           if (typeof(SMLConfig).FullName == p.PropertyType.FullName)
                            {
                                var v = p.GetValue(o, null);
                                pp.Sml = (SMLConfig)v;
                            } 
                            
                                else if (p.PropertyType.FullName.Equals(typeof(Color).FullName))
                            {
                                // Color is written as ColorRgb child items, which ReadPItems turns
                                // back into a Color.
                                var col = (Color)p.GetValue(o, null);
                                ColorRgb cr = ColorRgb.FromColor(col);
                                pp.Items = new List<SMLPItem>();
                                this.AddPItems(pp.Items, ref id, cr);
                            }
                            else
                            {
                                // Enums, primitives and strings are written with ToString; other
                                // structs get child items. A null string gets an item with no
                                // Value.
                                if (p.PropertyType.IsValueType || p.PropertyType.Equals(typeof(string)))
                                {
                                    var v = p.GetValue(o, null);
                                    if (v != null)
                                    {
                                        if (p.PropertyType.IsEnum)
                                        {
                                            pp.Value = v.ToString();
                                        }
                                        else
                                        {
                                            if (p.PropertyType.IsClass)
                                            {
                                                pp.Value = v.ToString();
                                            }
                                            else
                                            {
                                                if (p.PropertyType.IsPrimitive)
                                                {
                                                    pp.Value = v.ToString();
                                                }
                                                else
                                                {
                                                    pp.Items = new List<SMLPItem>();
                                                    object aa = p.GetValue(o, null);
                                                    this.AddPItems(pp.Items, ref id, aa);

                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Reference types other than string, SMLConfig and Color get
                                    // no item at all.
                                    continue;
                                }
                            }

                        }

                    }

                    prj.Add(pp);

                }

            }

        }
      
        /// <summary>
        /// Serializes the whole project to plain XML. Refs start at 1. Once the tree is built, each
        /// link item gets its target's Ref; a target that is not a member of any saved collection
        /// throws KeyNotFoundException. The result is used both for saving and as the IsSaved
        /// snapshot.
        /// </summary>
        public MemoryStream CreateStream()
        {
            DictRef = new Dictionary<object, int>();
            DictLink = new Dictionary<SMLPItem, object>();
            SMLProject p = new SMLProject();
            int i = 1;

            this.AddPItems(p.Items, ref i, this);
            foreach (var dd in DictLink)
            {
                dd.Key.Value = DictRef[dd.Value].ToString();
            }
            DictRef = null;
            DictLink = null;
            XmlSerializer xmls = new XmlSerializer(typeof(SMLProject));
            MemoryStream ms = new MemoryStream();
            xmls.Serialize(ms, p);
            return ms;


        }
		//--------------------------------------------xml methods
		public MemoryStream CreateStream2(MemoryStream ms,string pwd)
        {
            // Encrypts ms from its start in 8-byte blocks, zero-padding the last one, and stores
            // the result as base64 in an SMLProject2. Example: 20 input bytes become blocks of 8,
            // 8 and 4 plus 4 zeros, giving 24 encrypted bytes and 32 base64 characters.
            SMLProject2 p = new SMLProject2();
            Byte[] key=new Byte[10];
            Password2Key(pwd, ref key);
            MemoryStream ms2 = new MemoryStream();
            ms.Position = 0;
            while (true)
            {
                Byte[] bd = new Byte[8];
                int i = ms.Read(bd, 0, 8);
                if (i == 0)
                    break;
                int l = i;
                for (; l < 8; l++)
                {
                    bd[l] =0;
                }
                SkipJack.Encrypt(ref bd, key);                
                ms2.Write(bd, 0, 8);
            }

            var ss = ms2.ToArray();
            p.StreamData = Convert.ToBase64String(
                   ss,
                   0, ss.Length);





            XmlSerializer xmls = new XmlSerializer(typeof(SMLProject2));
            MemoryStream ms3 = new MemoryStream();
            xmls.Serialize(ms3, p);
            return ms3;


        }
        /// <summary>
        /// Plain XML snapshot from the last save or load, compared by IsSaved.
        /// </summary>
        private MemoryStream SavedStream = new MemoryStream();
		/// <summary>
		/// SecurePassword supplies the key. The unencrypted stream replaces the snapshot after
		/// writing, so the project counts as saved until its next change.
		/// </summary>
		public void SaveFile(string filename)
        {
			MemoryStream ms=CreateStream();
            MemoryStream ms2 = CreateStream2(ms,SecurePassword);
            using (FileStream fs = File.Create(filename))
            {
                ms2.WriteTo(fs);
            }
            SavedStream.Close();
            SavedStream = ms;
        }
        /// <summary>
        /// Takes a fresh snapshot of the current state.
        /// </summary>
        public void MakeSaved() // Create a copy for modification check
        {
			SavedStream = CreateStream();
            
        }
        /// <summary>
        /// Reserializes the whole project on every get and compares bytes with the snapshot, so the
        /// cost grows with project size. XmlIgnore properties such as the selections, Running and
        /// Events never affect the result.
        /// </summary>
        public bool IsSaved  //if  true  modification allowed, if false ask for save
        {
            get
            {
                MemoryStream ms = CreateStream(); 
                bool b = ms.ToArray().SequenceEqual(SavedStream.ToArray());
                ms.Close();
                return b;
            }
        }



        /// <summary>
        /// Creates the owned collections and gives each a back-reference to this project. It
        /// subscribes to element additions and removals so that element property changes become
        /// events, and adds the three standard selrovo tables.
        /// </summary>
        public Project()
        {



            Name = "???";
            _elements = new ElementCollection();
            _workspaces = new WorkspaceCollection();
            _selrovoTables = new SelrovoTables();
            _events = new EventCollection();
            _actions = new EventActionCollection();
            _profiles = new ProfileCollection();
            Elements.Project = this;
            Workspaces.Project = this;
            Events.Project = this;
            SelrovoTables.Project = this;
            Actions.Project = this;
            Profiles.Project = this;
            Elements.ItemAdded += new EventHandler<ItemEventArg<Element>>(Elements_ItemAdded);
            Elements.ItemRemoved += new EventHandler<ItemEventArg<Element>>(Elements_ItemRemoved);
            SelectedElement = null;
            SelectedItem = null;
            SelectedWorkspace = null;
            Running = false;
            SelrovoInit();


        }
        /// <summary>
        /// Adds empty Devices, Inputs and Outputs tables, which the device methods cast by name.
        /// </summary>
        private void SelrovoInit()
        {

           
            SelrovoTables.Add(new SelrovoTable_Devices());

            SelrovoTables.Add(new SelrovoTable_DevInputs());
            SelrovoTables.Add(new SelrovoTable_DevOutputs());
        }
        /// <summary>
        /// Detaches the handler attached in Elements_ItemAdded, so a removed element no longer
        /// raises events.
        /// </summary>
        void Elements_ItemRemoved(object sender, ItemEventArg<Element> e)
        {
            e.Item.PropertyChanged -= new PropertyChangedEventHandler(Item_PropertyChanged);
        }
        /// <summary>
        /// Builds a generic ElementEvent whose value is read back by reflection, or "???" if that
        /// read throws. It is replaced by a specific event for a CableElement Status change to
        /// Active or Inactive, and for ReleElement or ContactElement Active changes. Types are
        /// compared exactly, so subclasses get only the generic event; other cable statuses keep it
        /// too.
        /// </summary>
        void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Event ev = new ElementEvent();
            ((ElementEvent)ev).Element = ((Element)sender);
            ((ElementEvent)ev).Property = e.PropertyName;
            try
            {
                ((ElementEvent)ev).Value = sender.GetType().GetProperty(e.PropertyName).GetValue(sender, null);
            }
            catch
            {
                ((ElementEvent)ev).Value = "???";
            }
            if (sender.GetType().Equals(typeof(CableElement)))
            {
                var z = ((CableElement)sender);
                if (e.PropertyName.Equals("Status"))
                {
                    var ev2 = new CableActiveEvent();
                    ev2.Cable = z;
                    switch (z.Status)
                    {
                        case CableStatus.Active:
                            ev2.Active = true;
                            ev = ev2;
                            break;
                        case CableStatus.Inactive:
                            ev2.Cable = z;
                            ev2.Active = false;
                            ev = ev2;
                            break;
                    }
                }
            }
            else if (sender.GetType().Equals(typeof(ReleElement)))
            {
                var z = ((ReleElement)sender);
                if (e.PropertyName.Equals("Active"))
                {
                    ev = new ReleActiveEvent() { Rele = z, Active = z.Active };
                }
            }
            else if (sender.GetType().Equals(typeof(ContactElement)))
            {
                var z = ((ContactElement)sender);
                if (e.PropertyName.Equals("Active"))
                {
                    ev = new ContactActiveEvent() { Contact = z, Active = z.Active };
                }
            }
            

            ProcessEvent(ev);
        }
        /// <summary>
        /// Every added element raises events through Item_PropertyChanged and also triggers a help
        /// request describing the addition.
        /// </summary>
        void Elements_ItemAdded(object sender, ItemEventArg<Element> e)
        {
            e.Item.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
            
            OnHelpRequest(new ElementAddedReq(e.Item));
           
        }
        /// <summary>
        /// Appends two profiles and a LogAction without checking for existing entries, so calling
        /// it twice adds duplicates.
        /// </summary>
        public void AddProfileDefault()
        {
            var profile = new Profile();
            profile.Name = "Camera";
            profile.EgressEnableMulticast = false;

            Profiles.Add(profile);

            profile = new Profile();
            profile.Name = "Server";

            profile.EgressEnableMulticast = true;
            Profiles.Add(profile);

            Actions.Add(new LogAction());
        }
        /// <summary>
        /// Selection and Running state is kept through the Setting base's
        /// ReadProperty/WriteProperty and is excluded from the file and from IsSaved.
        /// </summary>
        [XmlIgnore]
        public Element SelectedElement
        {
            get { return (Element)ReadProperty(() => SelectedElement); }
            set { WriteProperty(() => SelectedElement, value); }
        }
        [XmlIgnore]
        public Workspace SelectedWorkspace
        {
            get { return (Workspace)ReadProperty(() => SelectedWorkspace); }
            set { WriteProperty(() => SelectedWorkspace, value); }
        }
        [XmlIgnore]
        public WorkspaceItem SelectedItem
        {
            get { return (WorkspaceItem)ReadProperty(() => SelectedItem); }
            set { WriteProperty(() => SelectedItem, value); }
        }
        public string Name
        {
            get { return (string)ReadProperty(() => Name); }
            set { WriteProperty(() => Name, value); }
        }
        [XmlIgnore]
        public bool Running
        {
            get { return (bool)ReadProperty(() => Running); }
            set { WriteProperty(() => Running, value); }
        }
        /// <summary>
        /// MonitorMode is a plain field without XmlIgnore, so it is saved with the project.
        /// </summary>
        private bool _monitorMode = false;
        public bool MonitorMode
        {
            get { return _monitorMode; }
            set { _monitorMode = value; }
        }
        /// <summary>
        /// SecurePassword has no XmlIgnore, so AddPItems includes it in the project tree. SaveFile
        /// also derives the file key from it.
        /// </summary>
        private string _securePassword="";
        public string SecurePassword
        {
            get { return _securePassword; }
            set { _securePassword = value; }
        }



        /// <summary>
        /// Default SNMP strings; IsStringLow reports each of them as low. Example: "write" is
        /// shorter than 8 characters, and "mastermaster" has no uppercase letter or digit.
        /// </summary>
        private string _snmpV2ComunityWrite = "write";
        public string SnmpV2ComunityWrite
        {
            get { return _snmpV2ComunityWrite; }
            set { _snmpV2ComunityWrite = value; }
        }
        private string _snmpV3MasterUser = "master";
        public string SnmpV3MasterUser
        {
            get { return _snmpV3MasterUser; }
            set { _snmpV3MasterUser = value; }
        }
        private string _snmpV3MasterAuth = "mastermaster";
        public string SnmpV3MasterAuth
        {
            get { return _snmpV3MasterAuth; }
            set { _snmpV3MasterAuth = value; }
        }
        private string _snmpV3MasterPriv = "mastermaster";
        public string SnmpV3MasterPriv
        {
            get { return _snmpV3MasterPriv; }
            set { _snmpV3MasterPriv = value; }
        }
   
        /// <summary>
        /// Read-only collection properties are still saved and loaded, because the ICollection
        /// branches do not check CanWrite.
        /// </summary>
        public ElementCollection Elements
        {
            get { return _elements; }
        }
        [XmlIgnore]
        public EventCollection Events  //Not stored in file
        {
            get { return _events; }
        }
        public SelrovoTables SelrovoTables
        {
            get { return _selrovoTables; }
        }
        public EventActionCollection Actions
        {
            get { return _actions; }
        }
        public ProfileCollection Profiles
        {
            get { return _profiles; }
        }
        public WorkspaceCollection Workspaces
        {
            get { return _workspaces; }
        }
 
        /// <summary>
        /// Gives the event and every action a back-reference to this project, then lets each action
        /// process the event in collection order.
        /// </summary>
        public void ProcessEvent(Event ev)
        {
            ev.Project = this;
            var actions = Actions.Cast<EventAction>();
            foreach (EventAction a in actions)
            {
                a.Project = this;
                a.Process(ev);
            }
        }
        public event EventHandler<HelpEventArg> HelpRequest;
        /// <summary>
        /// The handler is copied to a local before the null check, so an unsubscribe between the
        /// check and the call cannot leave a null delegate.
        /// </summary>
        protected virtual void OnHelpRequest(HelpReq req)
        {
            EventHandler<HelpEventArg> handler = HelpRequest;

            if (handler != null)
                handler(this, new HelpEventArg(req));


        }
        /// <summary>
        /// Public entry that lets other objects raise HelpRequest through this project.
        /// </summary>
        public void CallHelpRequest(HelpReq req)
        {          
          OnHelpRequest(req);
        }
        public event EventHandler<DebugEventArg> DebugEvent;
        protected virtual void OnDebugEvent(DebugEvent req)
        {
            EventHandler<DebugEventArg> handler = DebugEvent;

            if (handler != null)
                handler(this, new DebugEventArg(req));


        }
        /// <summary>
        /// Public entry that lets other objects raise DebugEvent through this project.
        /// </summary>
        public void CallDebug(DebugEvent req)
        {
            OnDebugEvent(req);
        }
        /// <summary>
        /// Returns true if any rule fails: fewer than 8 characters, no lowercase letter, no
        /// uppercase letter, no digit, or any listed word appearing in any letter case. Other
        /// characters are ignored. Example: "Abcdefg1" returns false; "Abcdefg" returns true
        /// because it is too short and has no digit. A null string throws.
        /// </summary>
        public static bool IsStringLow(string s)
        {
            bool rc=false;
            if (s.Length < 8 ) { rc = true; }
            bool usac=false;
            bool lowc = false;

            bool digc = false;
            for (int i = 0; i < s.Length; i++)
            {
                if (char.IsLower(s[i]))
                {
                    lowc = true;
                    continue;
                }
                if (char.IsUpper(s[i]))
                {
                    usac = true;
                    continue;
                }
                if (char.IsDigit(s[i]))
                {
                    digc = true;
                    continue;
                }


               
            }
            if ((!lowc) || (!usac)) { rc = true; }
            if (!digc) { rc = true; }
            if (s.ToLower().Contains("user"))
            {
                rc = true;
            }
            if (s.ToLower().Contains("master")) { rc = true; }
            if (s.ToLower().Contains("ixneren")) { rc = true; }
            if (s.ToLower().Contains("read")) { rc = true; }
            if (s.ToLower().Contains("write")) { rc = true; }
            return rc;
        }
        public static bool CheckLowPasswordSnmp2(string comm)
        {
            bool rc=false;
            if (IsStringLow(comm)) { rc = true; }
            
            return rc;
        }
        /// <summary>
        /// Only auth and priv are checked; usr is not tested.
        /// </summary>
        public static bool CheckLowPasswordSnmp3(string usr,string auth,string priv)
        {
            bool rc = false;
             if (IsStringLow(auth)) { rc = true; }
            if (IsStringLow(priv)) { rc = true; }
            return rc;
        }
        /// <summary>
        /// Shows the resource warning text in a modal message box.
        /// </summary>
        public void ShowLowPassword()
        {
             MessageBox.Show(InfoStrings.PasswordLowWarning);
        }

        public bool AskSavePassword()
        {
            bool rc = false;
            return rc;
        }
        
        /// <summary>
        /// Rejects only an empty community string; the strength check is not applied here, so
        /// callers use CheckLowPasswordSnmp2 separately.
        /// </summary>
        public void  SavePasswordSnmp2Write(string comm)
        {
            if(comm.Length<1)
            throw new BadPasswordSnmp2Exception();
            SnmpV2ComunityWrite=comm;
        }
        /// <summary>
        /// All three checks run before any assignment, so a rejected call leaves the stored user,
        /// auth and priv unchanged.
        /// </summary>
        public void SavePasswordSnmp3Master(string usr, string auth, string priv)
        {
             if(usr.Length<1)
                throw new BadPasswordSnmp3Exception();
            if(auth.Length<8)
                throw new BadPasswordSnmp3Exception();
             
            if(priv.Length<8)
                throw new BadPasswordSnmp3Exception();

                SnmpV3MasterUser  =usr;
            SnmpV3MasterAuth  =auth;
            SnmpV3MasterPriv  =priv;
        }
	}
}
