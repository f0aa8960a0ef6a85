/*
 * Strongly typed access to Properties/Resources.resx.
 */
using System.Resources;

namespace assistant.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("assistant.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The memory utility that cleanMemory writes out. It can't be had, so Resources/empty.exe is a blank
        /// placeholder.
        /// </summary>
        internal static byte[] empty
        {
            get { return (byte[])ResourceManager.GetObject("empty"); }
        }
    }
}
