// Stand-in for DevExpress: RepositoryItem, the settings of an editor. It is both the Properties of a
// standalone editor, which watches it for changes, and an in-place editor of a tree cell or bar item.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _enabled = true, _readOnly;
        private BorderStyles _borderStyle = BorderStyles.Default;
        private int _lockCount;

        public RepositoryItem()
        {
            Appearance = NewAppearance();
            AppearanceDisabled = NewAppearance();
            AppearanceFocused = NewAppearance();
            LookAndFeel = new UserLookAndFeel(this);
        }

        /// <summary>Raised when a setting the owning editor shows has changed.</summary>
        internal event EventHandler PropertiesChanged;

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AllowFocused { get; set; } = true;
        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; }
        public AppearanceObject AppearanceFocused { get; }
        public UserLookAndFeel LookAndFeel { get; }

        /// <summary>The standalone editor these settings belong to; null for an in-place item.</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public bool Enabled { get { return _enabled; } set { _enabled = value; OnPropertiesChanged(); } }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return _borderStyle; } set { _borderStyle = value; OnPropertiesChanged(); } }

        public void BeginInit()
        {
            _lockCount++;
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public void BeginUpdate()
        {
            _lockCount++;
        }

        public void EndUpdate()
        {
            if (_lockCount > 0 && --_lockCount == 0) OnPropertiesChanged();
        }

        /// <summary>The view information an in-place editor of this kind paints from.</summary>
        public virtual BaseEditViewInfo CreateViewInfo()
        {
            return new BaseEditViewInfo(this);
        }

        public virtual BaseEditPainter CreatePainter()
        {
            return new BaseEditPainter();
        }

        protected AppearanceObject NewAppearance()
        {
            var a = new AppearanceObject();
            a.Changed += (s, e) => OnPropertiesChanged();
            return a;
        }

        protected internal void OnPropertiesChanged()
        {
            if (_lockCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) List.Add(item);
        }
    }
}
