/*
 * Defines a table setting with a tab name, version and row collection, plus a variant for device
 * outputs. The base constructor sets version 1, tab name "?" and an empty SelrovoRows, so Rows is
 * non-null until a caller replaces it. Project is hidden from property grids and excluded from XML
 * serialization, so a deserialized table has no Project until one is assigned.
 */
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
        Project _project;
        string _tabName;
        int _version;
        SelrovoRows _rows;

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
            get { return _project; }
            set { _project = value; }
        }

        public string TabName
        {
            get { return _tabName; }
            set { _tabName = value; }
        }

        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public SelrovoRows Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }
    }

    public class SelrovoTable_DevOutputs : SelrovoTable
    {
        public const string m_TabName = "Outputs";

        public SelrovoTable_DevOutputs() : base()
        {
            // Runs after the base constructor, replacing its "?" placeholder name.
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
