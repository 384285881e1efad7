// Stand-in for the maker's Obberel.UI library: PictureBox, an editor whose EditValue is an image, shown in a WinForms
// PictureBox; its Properties (DevExpress' RepositoryItemPictureEdit) say how the image is sized.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Obberel.UI
{
    public class PictureBox : BaseEdit
    {
        private readonly System.Windows.Forms.PictureBox _imagem = new System.Windows.Forms.PictureBox { Dock = DockStyle.Fill };

        public PictureBox()
        {
            Controls.Add(_imagem);
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public override RepositoryItem PropertiesBase => Properties;

        protected override void ShowValue(object? value)
        {
            _imagem.Image = value as Image;
            _imagem.SizeMode = Properties.SizeMode switch
            {
                PictureSizeMode.Stretch => PictureBoxSizeMode.StretchImage,
                PictureSizeMode.Zoom => PictureBoxSizeMode.Zoom,
                _ => PictureBoxSizeMode.Normal
            };
        }
    }
}
