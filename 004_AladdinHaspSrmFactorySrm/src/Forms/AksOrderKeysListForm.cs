using System;
using Aladdin.HaspSrm.FactorySrm.Utilities;
using Aladdin.HaspSrm.FactorySrm.Controls;
using Aladdin.HaspSrm.Resources.ZenneLor;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;

namespace Aladdin.HaspSrm.FactorySrm.Forms
{
    //---------------------------------------------------------------------------
    /// <summary>
    /// Shows the list of HASP keys of the current order.
    /// </summary>
    public partial class AksOrderKeysListForm : AksForm
    {
        #region Fields

        private readonly AksHaspKeyTreeListPaintHelper _haspKeyTreeListPaintHelper = new AksHaspKeyTreeListPaintHelper();

        #endregion Fields

        #region Constructors


        //---------------------------------------------------------------------------
        /// <summary>
        /// Simple window constructor.
        /// </summary>
        /// <remarks>
        /// The constructor initializes the window controls and sets up
        /// the key type images of the keys list.</remarks>
        public AksOrderKeysListForm()
        {
            InitializeComponent();

            _haspKeyTreeListPaintHelper.ProKeyImage = AksHaspSrmImages.GetImage(AksHaspSrmImages.AksMiscIcons.pro);
            _haspKeyTreeListPaintHelper.MaxKeyIamge = AksHaspSrmImages.GetImage(AksHaspSrmImages.AksMiscIcons.max);
            _haspKeyTreeListPaintHelper.TimeKeyImage = AksHaspSrmImages.GetImage(AksHaspSrmImages.AksMiscIcons.time);
            _haspKeyTreeListPaintHelper.NetKeyImage = AksHaspSrmImages.GetImage(AksHaspSrmImages.AksMiscIcons.net);
            _haspKeyTreeListPaintHelper.NetTimeKeyImage = AksHaspSrmImages.GetImage(AksHaspSrmImages.AksMiscIcons.net_time);
            _haspKeyTreeListPaintHelper.SlKeyImage = AksHaspSrmImages.GetImage(AksHaspSrmImages.AksMiscIcons.sl);
            _haspKeyTreeListPaintHelper.DriveKeyImage = AksHaspSrmImages.GetImage(AksHaspSrmImages.AksMiscIcons.drive);

            uxOrderKeysTreeList.Painter.DefaultPaintHelper = _haspKeyTreeListPaintHelper; 
        }

        #endregion Constructors


        #region Utilites

        public void AddKeyToTreeList(string inHaspID, string inProductionDate, string inKeyTypeString, int inKeyType, string inProductionComment, object inTag)
        {            
            TreeListNode node = uxOrderKeysTreeList.AppendNode(null, -1);
            if ( node != null )
            {
                node.SetValue(1, inHaspID);
                node.SetValue(2, inKeyTypeString);
                node.SetValue(3, inProductionDate);
                node.SetValue(4, inProductionComment);
                node.Tag = new AksHaspKeyTreeListNodeTag(inHaspID, inKeyType, false, inTag);

            }
        }

        public void CleanTreeList()
        {
            uxOrderKeysTreeList.Nodes.Clear();
        }

        public void BegineUpdateTreeList()
        {
            uxOrderKeysTreeList.BeginUpdate();
        }

        public void EndUpdateTreeList()
        {
            uxOrderKeysTreeList.EndUpdate();
            uxOrderKeysTreeList.SetFocusedNode(null);
        }

        public TreeListNode GetSelectedKeyNode()
        {
            TreeListNode node = null;

            var multiSelection = uxOrderKeysTreeList.Selection;
            if (multiSelection != null)
            {
                if (multiSelection.Count > 0)
                {
                    int index = uxOrderKeysTreeList.Nodes.IndexOf(multiSelection[0]);
                    node = uxOrderKeysTreeList.Nodes[index];
                }
            }

            return node;
        }

        #endregion Utilites
    }
}
