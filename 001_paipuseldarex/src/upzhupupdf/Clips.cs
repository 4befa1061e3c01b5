using System.Drawing;
using Acrobat;

namespace paipu_seldarex.upzhupupdf
{
    class Clips
    {
        public CAcroRect BoundRect { get; set; }
        public CAcroPDPage PdfPage { get; set; }
        public short NXOrigin { get; set; }
        public short NYOrigin { get; set; }
        public short NZoom { get; set; }
        public Bitmap Remap { get; private set; }
        public void Copy2Clipboard()
        {
        }
    }
}
