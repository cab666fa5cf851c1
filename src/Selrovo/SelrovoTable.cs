using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using Rensatix.Interfaces;
using Rensatix.Settings;

namespace Rensatix.Selrovo
{
    public class SelrovoTable : Setting, IProject
    {
        Project act;
        string acu;
        int acv;
        SelrovoRows acw;

        public SelrovoTable() : base()
        {
            Version = 1;
            TabName = "?";
            Rows = new SelrovoRows();
        }

        [Browsable(false)]
        [XmlIgnore]
        public Project Project
        {
            get { return act; }
            set { act = value; }
        }

        public string TabName
        {
            get { return acu; }
            set { acu = value; }
        }

        public int Version
        {
            get { return acv; }
            set { acv = value; }
        }

        public SelrovoRows Rows
        {
            get { return acw; }
            set { acw = value; }
        }
    }

    public class SelrovoTable_DevOutputs : SelrovoTable
    {
        public const string m_TabName = "Outputs";

        public SelrovoTable_DevOutputs() : base()
        {
            TabName = m_TabName;
        }

        public void AddRow(SelrovoRow_DevOutput r)
        {
            Rows.Add(r);
        }

        public void RemoveRow(SelrovoRow_DevOutput r)
        {
            Rows.Remove(r);
        }

    }
}
