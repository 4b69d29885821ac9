/*
 * Holds one process-wide trial flag that starts true; SetTrial can only write it and IsTrial can
 * only read it.
 */
namespace OblaVan.RentaDor.Common
{
    public class LicensingInfo
    {
        private static bool isTrial = true;
        public static bool SetTrial
        {
            set
            {
                isTrial = value;
            }
        }
        public static bool IsTrial
        {
            get
            {
                return isTrial;
            }
        }        
    }
}
