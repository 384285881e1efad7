using System.Windows.Forms;

namespace MeldeVel.UI.CobrancaEletronica.ImportacoesBoletosOutrosSoftware
{
    /// <summary>
    /// Takes the comment written to the imported slip lines (the reason dialog under this
    /// title); OK hands it back in Comments.
    /// </summary>
    public class ComentariosForm : FormDeMotivo
    {
        public ComentariosForm() : base("Comentários", "Informe o comentário dos boletos importados.", DialogResult.OK) { }

        public string Comments => Motivo;
    }
}
