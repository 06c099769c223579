/*
 * Holds the settings for one printable report: a name, summary text, font name, a titled set of
 * inputs, and flags for whether a table and a graph are included. Every member is a plain get/set
 * property over a private field with no checks, so reads return exactly what was last stored.
 */
namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    using Aladdin.VendorCenter.FactoryDB;
    using System.Collections.Generic;

    public class ReportPrintProperties
    {
        /// <summary>
        /// Both flags start false and the strings and dictionary start null until a caller sets
        /// them.
        /// </summary>
        private bool _hasTable;
        private bool _hasGraph;
        /// <summary>
        /// A SortedDictionary enumerates entries in the order set by InputName's default comparer,
        /// not in the order they were added, and each key carries a pair of strings.
        /// </summary>
        private SortedDictionary<InputName, KeyValuePair<string, string>> _inputs;
        private string _inputsTitle;
        private string _name;
        private string _summary;
        private string _fontName;

        public string Summary
        {
            get
            {
                return this._summary;
            }
            set
            {
                this._summary = value;
            }
        }

        public string FontName
        {
            get
            {
                return this._fontName;
            }
            set
            {
                this._fontName = value;
            }
        }

        /// <summary>
        /// The setter keeps the given dictionary reference, so later edits made through that
        /// reference also show up here.
        /// </summary>
        public SortedDictionary<InputName, KeyValuePair<string, string>> Inputs
        {
            get
            {
                return this._inputs;
            }
            set
            {
                this._inputs = value;
            }
        }

        public string InputsTitle
        {
            get
            {
                return this._inputsTitle;
            }
            set
            {
                this._inputsTitle = value;
            }
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public bool HasGraph
        {
            get
            {
                return this._hasGraph;
            }
            set
            {
                this._hasGraph = value;
            }
        }

        public bool HasTable
        {
            get
            {
                return this._hasTable;
            }
            set
            {
                this._hasTable = value;
            }
        }
    }
}
