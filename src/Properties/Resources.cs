/*
 * Each image property returns a new empty square Bitmap, 16 pixels a side or 64 for contadora,
 * built fresh on every read, so each call allocates its own object.
 */
using System.Drawing;

namespace MiviTra.Properties
{
    // Imágenes del programa: marcadores en blanco
    internal static class Resources
    {
        private static Bitmap Blanco(int m_lado) { return new Bitmap(m_lado, m_lado); }

        internal static Bitmap folder1 { get { return Blanco(16); } }
        internal static Bitmap imageres_dll_I001d_0409 { get { return Blanco(16); } }
        internal static Bitmap Install { get { return Blanco(16); } }
        internal static Bitmap contadora { get { return Blanco(64); } }
    }
}
