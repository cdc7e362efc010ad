using System.Globalization;
using System.Reflection;
using System.Resources;

namespace LocalLibrary
{
    /// <summary>
    /// Localised UI strings from the string table (base name.resources) embedded in an assembly.
    /// </summary>
    public class ClassResourceManager
    {
        private ResourceManager m_objResourceManager;

        public ClassResourceManager(string p_strBaseName, Assembly p_objAssembly)
        {
            m_objResourceManager = new ResourceManager(p_strBaseName, p_objAssembly);
        }

        public string GetString(string p_strKey, string p_strCultureName)
        {
            return m_objResourceManager.GetString(p_strKey, CultureInfo.GetCultureInfo(p_strCultureName));
        }
    }
}
