// Stand-in for DevExpress: the settings classes of each editor kind.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private char _passwordChar;
        private string _nullText = string.Empty;

        public MaskProperties Mask { get; } = new MaskProperties();
        public bool ValidateOnEnterKey { get; set; }
        public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return _passwordChar; } set { _passwordChar = value; OnPropertiesChanged(); } }
        public string NullText { get { return _nullText; } set { _nullText = value ?? string.Empty; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return _textEditStyle; } set { _textEditStyle = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            AppearanceDropDown = NewAppearance();
            Items = CreateItemCollection();
        }

        public ComboBoxItemCollection Items { get; }

        /// <summary>The list Items holds; an image combo box makes an ImageComboBoxItemCollection here.</summary>
        protected virtual ComboBoxItemCollection CreateItemCollection()
        {
            return new ComboBoxItemCollection();
        }
        public AppearanceObject AppearanceDropDown { get; }
        public bool AutoComplete { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }

        /// <summary>Changes to Items between these calls reach the editor once, at EndUpdate.</summary>
        public new void BeginUpdate()
        {
            base.BeginUpdate();
            Items.BeginUpdate();
        }

        public new void EndUpdate()
        {
            Items.EndUpdate();
            base.EndUpdate();
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        private PopupContainerControl _popupControl;

        /// <summary>The control shown in the drop-down; it stays hidden where the designer placed it.</summary>
        public PopupContainerControl PopupControl
        {
            get { return _popupControl; }
            set
            {
                _popupControl = value;
                if (value != null && value.OwnerEdit == null) value.Visible = false;
            }
        }
        public bool PopupSizeable { get; set; } = true;
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _minValue, _maxValue;
        private bool _isFloatValue = true;

        /// <summary>With both limits at 0 the value is not limited.</summary>
        public decimal MinValue { get { return _minValue; } set { _minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return _maxValue; } set { _maxValue = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return _isFloatValue; } set { _isFloatValue = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private DateTime _minValue, _maxValue;

        public DateTime MinValue { get { return _minValue; } set { _minValue = value; OnPropertiesChanged(); } }
        public DateTime MaxValue { get { return _maxValue; } set { _maxValue = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean VistaDisplayMode { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemTimeEdit : RepositoryItemDateEdit
    {
        public RepositoryItemTimeEdit()
        {
            Mask.EditMask = "HH:mm:ss";
        }

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemComboBox
    {
        private object _dataSource;
        private string _displayMember = string.Empty;

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public object DataSource { get { return _dataSource; } set { _dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public int DropDownRows { get; set; } = 7;
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
    }

    public class RepositoryItemColorEdit : RepositoryItemComboBox
    {
        private Color[] _customColors = new Color[0];

        public Color[] CustomColors { get { return _customColors; } set { _customColors = value ?? new Color[0]; OnPropertiesChanged(); } }
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
    }

    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public Size PopupStartSize { get; set; }
        public bool ShowIcon { get; set; } = true;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public event EventHandler Click;

        /// <summary>Raised by the editor showing the link when it is clicked.</summary>
        internal void RaiseClick(object sender)
        {
            Click?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;
        private CheckStyles _checkStyle = CheckStyles.Standard;
        private int _radioGroupIndex = -1;
        private Image _pictureChecked, _pictureUnchecked;
        private HorzAlignment _glyphAlignment;

        /// <summary>Raised by the editor, in place or standalone, whose check state changed; the sender is that CheckEdit.</summary>
        public event EventHandler CheckedChanged;

        public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get { return _checkStyle; } set { _checkStyle = value; OnPropertiesChanged(); } }
        public int RadioGroupIndex { get { return _radioGroupIndex; } set { _radioGroupIndex = value; OnPropertiesChanged(); } }
        public Image PictureChecked { get { return _pictureChecked; } set { _pictureChecked = value; OnPropertiesChanged(); } }
        public Image PictureUnchecked { get { return _pictureUnchecked; } set { _pictureUnchecked = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get { return _glyphAlignment; } set { _glyphAlignment = value; OnPropertiesChanged(); } }
        public bool FullFocusRect { get; set; }

        internal void RaiseCheckedChanged(object sender)
        {
            CheckedChanged?.Invoke(sender, EventArgs.Empty);
        }

        public override BaseEditViewInfo CreateViewInfo()
        {
            return new CheckEditViewInfo(this);
        }

        public override BaseEditPainter CreatePainter()
        {
            return new CheckEditPainter();
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode _sizeMode;

        public PictureSizeMode SizeMode { get { return _sizeMode; } set { _sizeMode = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int _minimum, _maximum = 100;

        public int Minimum { get { return _minimum; } set { _minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return _maximum; } set { _maximum = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        private int _speed = 100;
        private bool _stopped;

        public int MarqueeAnimationSpeed { get { return _speed; } set { _speed = value; OnPropertiesChanged(); } }
        public bool Stopped { get { return _stopped; } set { _stopped = value; OnPropertiesChanged(); } }
    }
}
