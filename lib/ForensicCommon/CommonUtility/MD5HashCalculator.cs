using System.Security.Cryptography;
using System.Text;

namespace CommonUtility
{
    public class MD5HashCalculator
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes of the string, as lower-case hex (used as case, file and node ids).
        /// </summary>
        public string ComputeMD5HashForString(string p_strInput)
        {
            StringBuilder objHash = new StringBuilder();
            using (MD5 objMD5 = MD5.Create())
            {
                foreach (byte bValue in objMD5.ComputeHash(Encoding.UTF8.GetBytes(p_strInput)))
                {
                    objHash.Append(bValue.ToString("x2"));
                }
            }
            return objHash.ToString();
        }
    }
}
