/*
 * Carries the data for one OK click of the segment edit dialog. It holds the values currently in
 * the form, the values recorded when the form loaded, and the total address-space size. Because it
 * derives from CancelEventArgs, a SegmentDataValidate handler rejects the input by setting Cancel.
 * The form then leaves its DialogResult unset and stays open.
 */
namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    using System.ComponentModel;
    using System.Drawing;

    public class SegmentEditFormDataValidateArgs : CancelEventArgs
    {
        /// <summary>
        /// Supplied by the dialog's caller, so handlers can check FromAddress plus Length against
        /// it; it stays 0 if never set.
        /// </summary>
        private int _addressSpaceSize;
        private Color _color;
        private int _fromAddress;
        private bool _isFreeMemory;
        private int _length;
        /// <summary>
        /// The Original* fields are not touched by InitializeMembers. Until assigned they keep the
        /// type defaults: 0, false, null for strings, and Color.Empty.
        /// </summary>
        private Color _originalColor;
        private int _originalFromAddress;
        private bool _originalIsFreeMemory;
        private int _originalLength;
        private string _originalSegmentDescription;
        private string _originalSegmentName;
        private string _segmentDescription;
        private string _segmentName;

        /// <summary>
        /// Sets Cancel to false explicitly, which is also the default of the parameterless base
        /// constructor.
        /// </summary>
        public SegmentEditFormDataValidateArgs()
        {
            this.Cancel = false;
            this.InitializeMembers();
        }

        /// <summary>
        /// Passes the initial Cancel state to CancelEventArgs; the dialog uses false so the input
        /// is accepted unless a handler objects.
        /// </summary>
        public SegmentEditFormDataValidateArgs(bool inCancel)
            : base(inCancel)
        {
            this.InitializeMembers();
        }

        public int FromAddress
        {
            get
            {
                return this._fromAddress;
            }
            set
            {
                this._fromAddress = value;
            }
        }

        public int Length
        {
            get
            {
                return this._length;
            }
            set
            {
                this._length = value;
            }
        }

        public Color Color
        {
            get
            {
                return this._color;
            }
            set
            {
                this._color = value;
            }
        }

        public string SegmentName
        {
            get
            {
                return this._segmentName;
            }
            set
            {
                this._segmentName = value;
            }
        }

        public string SegmentDescription
        {
            get
            {
                return this._segmentDescription;
            }
            set
            {
                this._segmentDescription = value;
            }
        }

        public bool IsFreeMemory
        {
            get
            {
                return this._isFreeMemory;
            }
            set
            {
                this._isFreeMemory = value;
            }
        }

        /// <summary>
        /// For a new-entry (suggestion mode) dialog, the form sets this and the other Original*
        /// values to 0, empty strings, Color.Empty and false.
        /// </summary>
        public int OriginalFromAddress
        {
            get
            {
                return this._originalFromAddress;
            }
            set
            {
                this._originalFromAddress = value;
            }
        }

        public int OriginalLength
        {
            get
            {
                return this._originalLength;
            }
            set
            {
                this._originalLength = value;
            }
        }

        public string OriginalSegmentName
        {
            get
            {
                return this._originalSegmentName;
            }
            set
            {
                this._originalSegmentName = value;
            }
        }

        public string OriginalSegmentDescription
        {
            get
            {
                return this._originalSegmentDescription;
            }
            set
            {
                this._originalSegmentDescription = value;
            }
        }

        public Color OriginalColor
        {
            get
            {
                return this._originalColor;
            }
            set
            {
                this._originalColor = value;
            }
        }

        public bool OriginalIsFreeMemory
        {
            get
            {
                return this._originalIsFreeMemory;
            }
            set
            {
                this._originalIsFreeMemory = value;
            }
        }

        public int AddressSpaceSize
        {
            get
            {
                return this._addressSpaceSize;
            }
            set
            {
                this._addressSpaceSize = value;
            }
        }

        /// <summary>
        /// Resets only the current-value fields. Names start as empty strings rather than null, and
        /// the colour is set to Black through its property.
        /// </summary>
        private void InitializeMembers()
        {
            this._fromAddress = 0;
            this._length = 0;
            this._segmentName = string.Empty;
            this._segmentDescription = string.Empty;
            this.Color = Color.Black;
            this._addressSpaceSize = 0;
            this._isFreeMemory = false;
        }
    }
}
