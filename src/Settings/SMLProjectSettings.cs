/*
 * XML-serializable project layouts: SMLProject holds a tree of named items, each optionally
 * carrying text, child items and an SMLConfig, while SMLProject2 keeps its data as one string
 * tagged with a format number; both use the root element Project and record the running assembly's
 * version.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Rensatix.Devices;

namespace Rensatix.Settings
{
    public class SMLPItem
    {
        [System.Xml.Serialization.XmlIgnore]
        public int Ref;
        /// <summary>
        /// Written as an attribute only when Ref is positive: Ref 7 gives Id "7", while Ref 0
        /// returns null so the attribute is left out; reading back parses the text with int.Parse.
        /// </summary>
        [XmlAttribute]
        public string Id
        {
            get
            {
                if(Ref > 0)
                {
                    return Ref.ToString();
                }
                else return null;
            }
            set
            {
                Ref = int.Parse(value);
            }
        }

        [XmlAttribute]
        public string Name
        {
            get;
            set;
        }

        [XmlText]
        public string Value
        {
            get;
            set;
        }

        [XmlArrayItem("I")]
        [XmlArray("Items")]
        public List<SMLPItem> Items
        {
            get;
            set;
        }

        [XmlElement("SMLConfig")]
        public SMLConfig Sml { get; set; }
    }

    [XmlRoot("Project")]
    public class SMLProject
    {
        public string Version;
        [XmlArrayItem("I")]
        [XmlArray("Items")]
        public List<SMLPItem> Items = new List<SMLPItem>();

        public SMLProject()
        {
            this.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }


    [XmlRoot("Project")]
    public class SMLProject2
    {

        public string Version;
        public int StreamFormat;
        public string StreamData;

        public SMLProject2()
        {
            this.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.StreamFormat = 1;
            this.StreamData = "";
        }
    }
}
