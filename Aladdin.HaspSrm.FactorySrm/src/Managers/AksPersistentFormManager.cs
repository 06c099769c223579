/*#<Комментарий>
----------------------------------------------------------------------
  Класс: AksPersistentFormManager
--------------------------           Summary              -------------
 Реализация возможности сохранения формы в настройках пользователя
 между сессиями.
-----------------------------------------------------------------------
#</Комментарий>
*/

using System;
using System.Windows.Forms;
using System.ComponentModel;
using Aladdin.Utilities.Settings;

namespace Aladdin.HaspSrm.FactorySrm.Managers
{
	/// <summary> Менеджер формы, реализующий сохранение состояний формы в настройках.</summary>	
	public class AksPersistentFormManager : AksFormManager
	{
		/// <summary> Последнее сохраненное состояние окна</summary>
		private AksWindowProperties _lastProperties;
		
		/// <summary> Конструктор по умолчанию</summary>	
		protected AksPersistentFormManager()
		{
		}
		
		/// <summary>Конструктор менеджера формы.</summary>		
		/// <param name="inApplicationContext"> Контекст приложения, в котором исполняется форма.</param>
		/// <param name="inAksForm"> Форма, состояние которой сохраняется. </param>
		public AksPersistentFormManager(MainAppContext inApplicationContext, Aladdin.HaspSrm.FactorySrm.Forms.AksForm inAksForm) :base(inApplicationContext,inAksForm)
		{			
			_managedForm.Load += new EventHandler(ManagedFormLoad);
			_managedForm.Closing += new CancelEventHandler(ManagedFormClosing);
		}
		
		/// <summary> Обработчик события загрузки формы. 
		/// Загружает состояние формы из настроек.</summary>		
		private void ManagedFormLoad(object sender, EventArgs e)
		{
            AksSettings settings = null;

            //Загружаем настройки пользователя
            try
            {
                settings = AksSettings.GetAksSettings();
            }
            catch
            {
                //Осознанно не выводим сообщение об ошибке,
                //т.к. механизм сохранения состояний формы для пользователя невидим
                //Удобство использования не является критом для работы
            }

			if (settings != null)
			{
				AksWindowProperties properties = settings.LoadWindowProperties(this._managedForm.Text);
				if (properties.IsValid)
				{
					if (properties.WindowState == FormWindowState.Maximized)
					{
						_managedForm.WindowState = FormWindowState.Maximized;
						return;
					}

					if (properties.WindowState == FormWindowState.Minimized)
					{
						properties.WindowState = FormWindowState.Normal;
					}
					
					base._managedForm.WindowProperties = properties;
					_lastProperties = properties;
				}
			}
		}
			
		/// <summary> Обработчик закрытия формы. 
		/// Сохраняет состояние формы в настройках.</summary>		
		private void ManagedFormClosing(object sender, CancelEventArgs e)
		{
            AksSettings settings = null;

            //Загружаем настройки пользователя
            try
            {
                settings = AksSettings.GetAksSettings();
            }
            catch
            {
                //Осознанно не выводим сообщение об ошибке,
                //т.к. механизм сохранения состояний формы для пользователя невидим
                //Удобство использования не является критом для работы
            }
            			
			if ((settings != null) && (_managedForm.WindowState != FormWindowState.Minimized))
			{
				AksWindowProperties properties = _managedForm.WindowProperties;
				bool isChanged = !properties.Equals(_lastProperties);
				if (isChanged)
				{
					settings.SetWindowProperties(properties);
					settings.Save();
				}		
			}
		}
		
	}
}
