namespace Aladdin.CustomControls
{
    public class ActionBarEventArgs
    {
        #region Поля класса
        protected ActionBarItem _actionBarItem;
        private bool _sessionTimeout;
        #endregion

        #region Методы класса
        public ActionBarEventArgs(ActionBarItem inItem)
        {
            _actionBarItem = inItem; //Выбранный элемент
        }
        #endregion

        #region Свойства класса
        public ActionBarItem Item
        {
            get { return _actionBarItem; }
        }
        public bool SessionTimeout
        {
            get { return _sessionTimeout; }
            set { _sessionTimeout = value; }
        }
        #endregion
    }
}
