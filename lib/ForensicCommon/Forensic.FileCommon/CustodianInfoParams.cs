namespace Forensic.FileCommon
{
    /// <summary>
    /// Custodian of the evidence of a case, as entered by the user.
    /// </summary>
    public class CustodianInfoParams
    {
        public string m_Custodain_Name;
        public string m_Custodain_EmailAddress;
        public string m_Custodain_PhoneNumber;
        public string m_Custodain_Address;
    }
}
