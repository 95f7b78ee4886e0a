using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;

namespace Angry_B_1_0.Properties
{
    // Accesso tipizzato alle risorse audio dell'applicazione
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Angry_B_1_0.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static UnmanagedMemoryStream Brawl_Stars_OST___Menu__online_audio_converter_com_
        {
            get { return ResourceManager.GetStream("Brawl_Stars_OST___Menu__online_audio_converter_com_", resourceCulture); }
        }

        internal static UnmanagedMemoryStream Menu__Duel__Peggle_Deluxe____online_audio_converter_com_
        {
            get { return ResourceManager.GetStream("Menu__Duel__Peggle_Deluxe____online_audio_converter_com_", resourceCulture); }
        }

        internal static UnmanagedMemoryStream Peggle_Beat_3__Peggle_Deluxe___online_audio_converter_com_
        {
            get { return ResourceManager.GetStream("Peggle_Beat_3__Peggle_Deluxe___online_audio_converter_com_", resourceCulture); }
        }
    }
}
