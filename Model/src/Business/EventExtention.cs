/*
 * Lazily creates one shared object whose method raises a static log event, passing sender and
 * arguments to subscribed handlers.
 */
namespace Model.Business
{
    public class EventExtention
    {
        #region variable

        private static EventExtention _instance;

        #endregion

        #region properties

        public static EventExtention Instance
        {
            get { if (_instance == null) { _instance = new EventExtention(); } return _instance; }
        }

        #endregion

        #region events

        /// <summary>
        /// Static, so handlers subscribe on the type rather than on the instance.
        /// </summary>
        public static event WriteLog OnWriteLog;

        public void RaiseWriteLog(object sender, BaseEventArgs args)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (OnWriteLog != null)
            {
                OnWriteLog(sender, args);
            }
        }

        #endregion

        #region constructor

        #endregion
    }
}
