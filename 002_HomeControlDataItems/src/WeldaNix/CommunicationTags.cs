/*
 * Three flags for one module: a status request, a settings request and a send.
 * ModuleHd.ActTempString shows a placeholder while RequestStatus is true.
 */
namespace HomeControl.DataItems.WeldaNix
{
    public class CommunicationTags
    {
        public bool RequestStatus
        {
            get;
            set;
        }

        public bool RequestSettings
        {
            get;
            set;
        }

        public bool Send
        {
            get;
            set;
        }
    }
}
