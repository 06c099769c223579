/*
 * Shows a row of auto-sized, transparent labels laid left to right, each label starting where the
 * one before it ends. _labelsList is the only record of the labels and is kept in step with
 * Controls. Every method that changes a label's text, font or count runs ArrangeLabels again.
 * Labels are addressed by zero-based position, and setters ignore positions outside the list.
 * LabelsStyle stores a preset and then restyles fixed positions through the same public setters
 * that callers use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Aladdin.HaspSrm.FactorySrm.Controls
{
    public partial class AksMultiLableControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// List order is both the position index used by the public methods and the left-to-right
        /// order that ArrangeLabels lays out.
        /// </summary>
        private List<Label> _labelsList = null;
        private AksMultiLabelControlStyle _labelsStyle;

        public AksMultiLableControl()
        {
            InitializeComponent();

            _labelsList = new List<Label>();

            // With an empty list this places nothing; it only sets up the layout path for the
            // labels added later.
            ArrangeLabels();
        }


        #region Properties

        #region Labels Number
        [DefaultValueAttribute(0),
            Description("The number of Labels in the MultiLabel control."),
            CategoryAttribute("Labels Number")]
        public int LabelsNumber
        {
            get { return _labelsList.Count; }
            set
            {
                // Growing appends labels and names each text after the new count, so going from 1
                // to 3 labels sets the texts "Label2" and "Label3".
                while ((value - _labelsList.Count) > 0)
                {
                    int pos = AddLabel();
                    _labelsList[pos].Text = "Label" + _labelsList.Count;
                }

                // Shrinking always removes the last label, so the labels at lower positions keep
                // their index and text.
                while ((value - _labelsList.Count) < 0)
                {
                    RemoveLabel(_labelsList.Count - 1);
                }
                ArrangeLabels();
            }
        }

        #endregion

        #region Label Style
        [DefaultValueAttribute(AksMultiLabelControlStyle.NONE),
            Description("The style of the labels in the form."),
            CategoryAttribute("Labels Style")]
        public AksMultiLabelControlStyle LabelsStyle
        {
            get { return _labelsStyle; }
            set 
            {
                // The field is stored before SetLabelStyle runs because that method branches on
                // it. Labels added later through LabelsNumber are not restyled until this property
                // is set again.
                _labelsStyle = value;
                SetLabelStyle();
            }
        }
        #endregion
        #endregion

        #region Public methods

        /// <summary>
        /// Appends a label and returns its position, which is always the last index. Every new
        /// label gets the same Name "NewLabel", so FindLabel matches only the first of them until
        /// they are renamed through SetLabelName.
        /// </summary>
        public int AddLabel()
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.BackColor = Color.Transparent;
            lbl.Name = "NewLabel";
            lbl.Size = new Size(13, 13);
            lbl.TabIndex = 0;
            lbl.Text = "New Label";

            _labelsList.Add(lbl);

            // The label was just appended, so IndexOf returns Count - 1.
            int i = _labelsList.IndexOf(lbl);
            Controls.Add(_labelsList[i]);
            ArrangeLabels();

            return _labelsList.Count - 1;
        }

        /// <summary>
        /// Linear search by Name that returns the first matching position, or -1 when no label has
        /// that name or the list is empty.
        /// </summary>
        public int FindLabel(string inLabelName)
        {
            int pos = -1;
            for (int i = 0; i < _labelsList.Count; i++)
            {
                if (_labelsList[i].Name == inLabelName)
                {
                    pos = i;
                    break;
                }
            }
            return pos;
        }

        public void SetLabelName(int position, string inName)
        {
            if (position >= 0 && position < _labelsList.Count)
            {
                _labelsList[position].Name = inName;
                ArrangeLabels();
            }
        }

        public void SetLabelText(int position, string inText)
        {
            if (position >= 0 && position < _labelsList.Count)
            {
                _labelsList[position].Text = inText;
                ArrangeLabels();
            }
        }

        public void SetLabelBold(int position, bool inIsBold)
        {
            FontStyle style = FontStyle.Regular;

            if (position >= 0 && position < _labelsList.Count)
            {
                if (inIsBold)
                    style = FontStyle.Bold;
                // A new Font is built in the Tahoma family at the current size. The bold flag
                // replaces the whole style, so flags such as italic are dropped.
                Font font = new Font("Tahoma", _labelsList[position].Font.Size, style);
                _labelsList[position].Font = font;
                ArrangeLabels();
            }
        }

        public void SetLabelSize(int position, float inSize)
        {
            if (position >= 0 && position < _labelsList.Count)
            {
                // Keeps the current style but always switches the family to Tahoma. AutoSize then
                // changes Width, which ArrangeLabels needs in order to shift the labels that
                // follow.
                Font font = new Font("Tahoma", inSize, _labelsList[position].Font.Style);
                _labelsList[position].Font = font;
                ArrangeLabels();
            }
        }

        public void SetLabelColor(int position, Color inColor)
        {
            if (position >= 0 && position < _labelsList.Count)
            {
                _labelsList[position].ForeColor = inColor;
            }
            // Layout runs even when the position is out of range, although a colour change alone
            // does not change any width.
            ArrangeLabels();
        }

        public void RemoveLabel(int position)
        {
            if (position >= 0 && position < _labelsList.Count)
            {
                Controls.Remove(_labelsList[position]);
                // The label is taken off the control and disposed before the list entry is
                // dropped. Remove finds this exact instance, because each label object is added to
                // the list only once.
                _labelsList[position].Dispose();
                _labelsList.Remove(_labelsList[position]);
            }
            ArrangeLabels();
        }
        #endregion



        /// <summary>
        /// x is the sum of the widths of all earlier labels, and y stays 0. For example, widths 40,
        /// 25 and 30 give x positions of 0, 40 and 65. The result depends on AutoSize having
        /// already updated each Width after its text or font changed.
        /// </summary>
        private void ArrangeLabels()
        {
            int x = 0;
            int y = 0;
            int compr = 0;

            foreach (Label label in _labelsList)
            {
                x = x + compr;
                compr = label.Width;
                label.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Bold and colour are reset on every label first, so switching presets leaves no stale
        /// emphasis. Font size is not reset, so the 9.75pt sizes set by the steel-blue preset
        /// remain after switching to another style.
        /// </summary>
        private void SetLabelStyle()
        {
            #region Clearing styles for all labels
            for (int i = 0; i < _labelsList.Count; i++)
            {
                SetLabelBold(i, false);
                SetLabelColor(i, Color.Black);
            }
            #endregion

            #region Bold the second label
            if (_labelsStyle == AksMultiLabelControlStyle.SECOND_LABEL_BOLD)
            {
                // Positions are zero-based, so index 1 is the second label; the count check skips
                // the step when there are too few labels.
                if (_labelsList.Count >= 2)
                    SetLabelBold(1, true);
            }
            #endregion

            #region Bold the second and fifth labels
            if (_labelsStyle == AksMultiLabelControlStyle.SECOND_AND_FIFTH_BOLD)
            {
                if (_labelsList.Count >= 2)
                    SetLabelBold(1, true);
                if (_labelsList.Count >= 5)
                    SetLabelBold(4, true);
            }
            #endregion

            #region Bold the first, third and fifth steelblue labels
            // Labels 0, 2 and 4 become bold and steel blue. Each of the first six labels that
            // exists is set to 9.75pt, so this size only affects lists of up to six labels.
            if (_labelsStyle == AksMultiLabelControlStyle.FIRST_THIRD_AND_FIFTH_STEELBLUE_AND_BOLD)
            {
                if (_labelsList.Count >= 1)
                {
                    SetLabelBold(0, true);
                    SetLabelColor(0, Color.SteelBlue);
                    SetLabelSize(0, 9.75f);
                }

                if (_labelsList.Count >= 2)
                {
                    SetLabelSize(1, 9.75f);
                }

                if (_labelsList.Count >= 3)
                {
                    SetLabelBold(2, true);
                    SetLabelColor(2, Color.SteelBlue);
                    SetLabelSize(2, 9.75f);
                }

                if (_labelsList.Count >= 4)
                {
                    SetLabelSize(3, 9.75f);
                }

                if (_labelsList.Count >= 5)
                {
                    SetLabelBold(4, true);
                    SetLabelColor(4, Color.SteelBlue);
                    SetLabelSize(4, 9.75f);
                }

                if (_labelsList.Count >= 6)
                {
                    SetLabelSize(5, 9.75f);
                }
            }
            #endregion
        }
    }
}
