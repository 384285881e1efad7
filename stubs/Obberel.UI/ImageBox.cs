// Stand-in for the maker's Obberel.UI library: ImageBox, the plain image control of the bank-contract screen, a
// WinForms PictureBox (ISupportInitialize, Image, BorderStyle) under the name the designers use.
namespace Obberel.UI
{
    public class ImageBox : System.Windows.Forms.PictureBox
    {
    }
}
