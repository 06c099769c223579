namespace Aladdin.HaspSrm.FactorySrm.Views
{
    public partial class PrilerenProductionQueueView
    {
        /// <summary>
        /// The actions of the production queue's action bar (the param of each ActionBarItem).
        /// </summary>
        public enum ActionType
        {
            Produce,
            View,
            Format
        }
    }
}
