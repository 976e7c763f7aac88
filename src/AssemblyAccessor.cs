using System.Reflection;

namespace SolmeLor
{
    /// <summary>
    /// Assembly.GetExecutingAssembly() resolves to the assembly that holds this class, so the
    /// values describe that assembly even when read from another one.
    /// </summary>
    internal class AssemblyAccessor
    {
        #region アセンブリ属性へのアクセスを提供するプロパティ

        /// <summary>
        /// Returns the first AssemblyTitleAttribute's title. If the attribute is absent or its
        /// title is empty, it falls back to the assembly file name without extension, e.g. a
        /// Location ending in Tool.dll yields Tool.
        /// </summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // Location is an empty string for assemblies loaded from bytes or bundled into a
                // single file, and in that case this returns an empty string too.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().Location);
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                return (Assembly.GetExecutingAssembly().GetName().Version ?? new System.Version(0, 0, 0)).ToString();
            }
        }

        /// <summary>
        /// This getter and the three after it follow one pattern: they return the first matching
        /// attribute's value, or an empty string when the attribute is not declared.
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public static string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion
    }
}
