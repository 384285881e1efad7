/*
 * Edit form for a single approval, built from the partial-class files that set up, fill and handle
 * its controls.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.Pagamentos.AdmintracoesAprovacao;
using MeldeVel.UI.Pagamentos.AdministracoesAprovacao;
using Obberel.UI;
using System.Windows.Forms;

namespace MeldeVel.UI.Pagamentos.AdministracoesAprovacao
{
    public partial class AdministracaoDeAprovacaoEditarForm : Obberel.UI.Form
    {
        /// <summary>
        /// The services and the approval are assigned before InitializeComponent and
        /// InicializarFormulario, because initialization reads _administracaoAprovacao, the mapping
        /// targets and the company details.
        /// </summary>
        public AdministracaoDeAprovacaoEditarForm(AdministracaoAprovacao administracaoAprovacao)
        {
            _servicoAdministracaoAprovacao = this.Resolve<Dominio.Pagamentos.AdmintracoesAprovacao.IServicoAdministracaoAprovacao>();
            _detalheEmpresa = this.Resolve<Dominio.DetalhesDaEmpresas.IDetalhesDaEmpresa>();
            _administracaoAprovacao = administracaoAprovacao;
            InitializeComponent();
            InicializarFormulario();
        }
    }
}
