/*
 * Builds a two-level base for views. PrilerenTriPanesViewBase creates a left panel and an
 * action-bar panel. AksActionBarViewBase places an ActionBar and a help control inside the
 * action-bar panel. Derived views fill the bar with ClearActionBarItems and AddActionBarItem, then
 * call UpdateActionBarItems. Item clicks pass a session check before being re-raised as
 * ActionBarItemClick.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Aladdin.CustomControls;
using Aladdin.HaspSrm.FactorySrm.Controls;

namespace Aladdin.HaspSrm.FactorySrm.Views
{
	public class PrilerenTriPanesViewBase : PrilerenViewBase
	{
		#region Components
		protected DevExpress.XtraEditors.PanelControl uxActionBarPanel;
		protected DevExpress.XtraEditors.PanelControl uxLeftPanel;

		private System.ComponentModel.Container components = null;
		#endregion Components

		public PrilerenTriPanesViewBase()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Component generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrilerenTriPanesViewBase));
			this.uxLeftPanel = new DevExpress.XtraEditors.PanelControl();
			this.uxActionBarPanel = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// uxLeftPanel
			// 
			this.uxLeftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.uxLeftPanel, "uxLeftPanel");
			this.uxLeftPanel.Name = "uxLeftPanel";
			// 
			// uxActionBarPanel
			// 
			this.uxActionBarPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.uxActionBarPanel, "uxActionBarPanel");
			this.uxActionBarPanel.Name = "uxActionBarPanel";
			// 
			// PrilerenTriPanesViewBase
			// 
			this.Controls.Add(this.uxActionBarPanel);
			this.Controls.Add(this.uxLeftPanel);
			resources.ApplyResources(this, "$this");
			this.Name = "PrilerenTriPanesViewBase";
			((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}



	public class AksActionBarViewBase : PrilerenTriPanesViewBase
	{

		public delegate void SortRequestEventHandler(object sender, AksTreeListSortRequestEventArgs e);

		#region Components
		/// <summary>
		/// Backing field for ActionBarItemClick, so handlers can be invoked from
		/// uxActionBar_ItemClick.
		/// </summary>
		protected ActionBar.ActionBarItemClickEventHandler _actionBarItemClick;
		protected ActionBar uxActionBar;
		protected AksHelpActionBarControl aksHelpActionBar;
		private System.ComponentModel.IContainer components;

		#endregion Components
		public event ActionBar.ActionBarItemClickEventHandler ActionBarItemClick
		{
			add{_actionBarItemClick += value;}
			remove{_actionBarItemClick -= value;}
		}

		public AksActionBarViewBase()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Заполнение панели объектов
        /// <summary>
        /// Обработчик события открытия помощи
        /// </summary>
        private void PrilerenViewBase_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help requests on the view act as a click on the help control. Marking them handled
            // stops the request from being passed on to parent controls.
            aksHelpActionBar.PerformHelpClick();
            hlpevent.Handled = true;
        }


		/// <summary>
		/// Очистка элементов панели объектов
		/// </summary>
		public virtual void ClearActionBarItems()
		{
			uxActionBar.Actions.Clear();
		}
		/// <summary>
		/// Добавление элемента к панели объектов
		/// </summary>
		public virtual void AddActionBarItem(ActionBarItem inItem)
		{
			uxActionBar.Actions.Add(inItem);
		}
		/// <summary>
		/// Обновление панели объектов
		/// </summary>
		public virtual void UpdateActionBarItems()
		{
			// Call this after adding or clearing items so the bar lays them out again.
			uxActionBar.RearrangeAllActions();
		}

		public ActionBarItem GetActionBarItemByParam(object inParam)
		{
			return uxActionBar.GetActionBarItemByParam(inParam);
		}
		#endregion


		#region Обработка панели объектов
		private void uxActionBar_ItemClick(object sender, ActionBarEventArgs e)
		{
			// A click is forwarded only if e.SessionTimeout is false after SessionValidation runs.
			SessionValidation(sender, e);
			if (!e.SessionTimeout)
			{
				if (_actionBarItemClick != null)
				{
					// Subscribers receive this view as the sender, not the ActionBar.
					_actionBarItemClick(this, e);
				}
			}
		}
		#endregion

		#region Component generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AksActionBarViewBase));
			this.uxActionBar = new Aladdin.CustomControls.ActionBar();
			this.aksHelpActionBar = new Aladdin.HaspSrm.FactorySrm.Controls.AksHelpActionBarControl();
			((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).BeginInit();
			this.uxActionBarPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// uxActionBarPanel
			// 
			this.uxActionBarPanel.Controls.Add(this.aksHelpActionBar);
			this.uxActionBarPanel.Controls.Add(this.uxActionBar);
			// 
			// uxActionBar
			// 
			this.uxActionBar.ActionsImageList = null;
			resources.ApplyResources(this.uxActionBar, "uxActionBar");
			this.uxActionBar.Name = "uxActionBar";
			this.uxActionBar.ItemClick += new Aladdin.CustomControls.ActionBar.ActionBarItemClickEventHandler(this.uxActionBar_ItemClick);
			// 
			// prilerenHelpActionBar
			// 
			this.aksHelpActionBar.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.aksHelpActionBar.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.aksHelpActionBar, "prilerenHelpActionBar");
			this.aksHelpActionBar.Name = "prilerenHelpActionBar";
			// 
			// PrilerenActionBarViewBase
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "PrilerenActionBarViewBase";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PrilerenViewBase_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.uxLeftPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uxActionBarPanel)).EndInit();
			this.uxActionBarPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}

}
