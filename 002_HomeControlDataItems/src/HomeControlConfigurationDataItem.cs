/*
 * Serializable HomeControl display settings holding only the full-screen flag.
 */
using System.Runtime.Serialization;

namespace HomeControl.DataItems
{
    [DataContract()]
    public class HomeControlConfigurationDataItem
    {
        /// <summary>
        /// Konstruktor pro zkonfigurování  HomeControl
        /// </summary>
        public HomeControlConfigurationDataItem()
        {
            // A serializer that skips constructors also leaves the flag at its default false, so
            // both paths start the same.
            FullScreenMode = false;
        }

        #region Fields and properties
        [DataMember]
        public bool FullScreenMode
        {
            get;
            set;
        }
        #endregion Fields and properties
    }
}
