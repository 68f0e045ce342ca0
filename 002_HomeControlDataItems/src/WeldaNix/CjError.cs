/*
 * One control-unit error entry holding three bytes: address, error code and module.
 */
namespace HomeControl.DataItems.WeldaNix
{
    public class CjError
    {
        public byte Address
        {
            get;
            set;
        }

        public byte ErrorCode
        {
            get;
            set;
        }

        public byte Module
        {
            get;
            set;
        }
    }
}
