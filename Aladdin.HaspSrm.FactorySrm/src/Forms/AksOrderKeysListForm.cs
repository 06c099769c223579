/*
 * Lists the HASP keys of one order in a flat tree list whose first column shows a key-type image.
 * The constructor loads one image per key type into a paint helper and installs it as the list's
 * painter. Callers fill the list by clearing it, calling the begin-update method, appending one
 * root node per key, then calling the end-update method. Afterwards they can read back the first
 * selected node.
 */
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
            // Must run first, since it creates uxOrderKeysTreeList, whose painter is set below.
            InitializeComponent();

            _haspKeyTreeListPaintHelper.ProKeyImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypePro);
            _haspKeyTreeListPaintHelper.MaxKeyIamge = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeMax);
            _haspKeyTreeListPaintHelper.TimeKeyImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeTime);
            _haspKeyTreeListPaintHelper.NetKeyImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeNet);
            _haspKeyTreeListPaintHelper.NetTimeKeyImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeNetTime);
            _haspKeyTreeListPaintHelper.SlKeyImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeSL);
            _haspKeyTreeListPaintHelper.DriveKeyImage = PrilerenHaspSrmImages.GetImage(PrilerenHaspSrmImages.PrilerenMiscIcons.KeyTypeDrive);

            uxOrderKeysTreeList.Painter.DefaultPaintHelper = _haspKeyTreeListPaintHelper; 
        }

        #endregion Constructors


        #region Utilites

        public void AddKeyToTreeList(string inHaspID, string inProductionDate, string inKeyTypeString, int inKeyType, string inProductionComment, object inTag)
        {            
            // A null parent appends a root-level node, which keeps the list flat; if no node is
            // returned, the key is skipped.
            TreeListNode node = uxOrderKeysTreeList.AppendNode(null, -1);
            if ( node != null )
            {
                // Indexes follow the designer column order: 0 is the image column, left empty
                // here; 1 is the key ID, 2 the type text, 3 the production date and 4 the comment.
                node.SetValue(1, inHaspID);
                node.SetValue(2, inKeyTypeString);
                node.SetValue(3, inProductionDate);
                node.SetValue(4, inProductionComment);
                // The tag keeps the HASP ID, the numeric key type and the caller's object with the
                // node.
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
            // Repaints once after a batch of appends, then clears the focused node.
            uxOrderKeysTreeList.EndUpdate();
            uxOrderKeysTreeList.SetFocusedNode(null);
        }

        public TreeListNode GetSelectedKeyNode()
        {
            TreeListNode node = null;

            // Only the first selected node is returned; a null or empty selection gives null. It
            // is looked up again in the root collection, which holds every node that
            // AddKeyToTreeList appends.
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
