/*
 * Exposes Assembly.LoadFile from System.Reflection under the Raport2 namespace as a static
 * pass-through.
 */
using System.Reflection;

namespace Raport2
{
    public class Assembly
    {
        public static System.Reflection.Assembly LoadFile(string assemblyFile)
        {
            return System.Reflection.Assembly.LoadFile(assemblyFile);
        }
    }
}
