// Stand-in for Obberel.UI's ImageBox (added for 007's bank-contract screen): a plain image control, a WinForms
// PictureBox (ISupportInitialize, Image, BorderStyle) under the name the designers use.
namespace Obberel.UI
{
    public partial class ImageBox : System.Windows.Forms.PictureBox
    {
    }
}
