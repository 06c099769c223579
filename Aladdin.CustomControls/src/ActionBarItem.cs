using System.Drawing;

namespace Aladdin.CustomControls
{
    public class ActionBarItem
    {
        #region Поля класса
        /// <summary>
        /// Изображение элемента
        /// </summary>
        private Image _itemImage;
        /// <summary>
        /// Индекс изображения
        /// </summary>
        private int _imageIndex = -1;
        /// <summary>
        /// Название элемента
        /// </summary>
        private string _itemName;
        /// <summary>
        /// Параметр привязанный к элементу
        /// </summary>
        private object _objectParam;
        /// <summary>
        /// Доступность элемента
        /// </summary>
        private bool _itemEnabled = true;
        /// <summary>
        /// Подсказка к элементу
        /// </summary>
        private string _toolTip;
        #endregion

        #region Методы класса
        public ActionBarItem()
        {
        }
        public ActionBarItem(string inName)
        {
            _itemName = inName;
        }
        public ActionBarItem(string inName, object inParam)
        {
            _itemName = inName;
            _objectParam = inParam;
        }
        public ActionBarItem(string inName, Image inItemImage, object inParam)
        {
            _itemName = inName;
            _itemImage = inItemImage;
            _objectParam = inParam;
        }
        public ActionBarItem(string inName, int inImageIndex, object inParam)
        {
            _itemName = inName;
            _objectParam = inParam;
            _imageIndex = inImageIndex;
        }
        #endregion

        #region Свойства класса
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }
        public object Param
        {
            get { return _objectParam; }
            set { _objectParam = value; }
        }
        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }
        public Image ItemImage
        {
            get { return _itemImage; }
            set { _itemImage = value; }
        }
        public bool ItemEnabled
        {
            get { return _itemEnabled; }
            set { _itemEnabled = value; }
        }
        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }
        #endregion
    }
}
