/*
 * Shows active bank contracts in a grid and lets the user pick one, which is then exposed through
 * ContratoBancario. The parameterized constructor loads the company list and boleto modalities
 * before building the grid, because FormatarContrato needs them for its combo columns.
 * PreencherContrato then builds a contract filter and binds the results. A double-click on the
 * grid and the Selecionar button both call SelecionarOContratoEFechar. It sets DialogResult to OK
 * and closes only when the focused row holds a ContratoBancario; otherwise it shows the error and
 * the dialog stays open.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Obberel.DI;
using Obberel.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obberel.UI.Helpers.Extentions;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.CobrancaEletronica.DocumentosImpressao
{
  public partial class FormSelecaoDeContratoBancario : Obberel.UI.Form
  {
    private readonly EmpresaLocal _empresaLocal;
    private readonly List<int> _empresaIds;
    private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
    private readonly List<EmpresaLocal> _empresasLocal;
    private readonly List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> _modalidadesBoleto;

    public ContratoBancario ContratoBancario { get; private set; }

    /// <summary>
    /// Builds only the controls: the fields stay unset and no contracts are loaded.
    /// </summary>
    public FormSelecaoDeContratoBancario()
    {
      InitializeComponent();
    }

    public FormSelecaoDeContratoBancario(EmpresaLocal empresaLocal, List<int> empresaIds)
    {
      _empresaLocal = empresaLocal;
      _empresaIds = empresaIds;

      _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();

      var todasAsEmpresaLocal = this.Resolve<ITodasAsEmpresaLocal>();
      _empresasLocal = todasAsEmpresaLocal.ObterTodas();

      // These lists must be filled before FormaInitialize runs, since the combo columns for
      // company and modality read them.
      _modalidadesBoleto = this.Resolve<ITodosOsEnumeradores>().ObterTodos<ModalidadeDeBoletoEnum>().ToList();

      FormaInitialize();
    }

    private void FormaInitialize()
    {
      InitializeComponent();

      grdContractBank.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;

      FormatarContrato();
      PreencherContrato();
    }

    private void FormatarContrato()
    {
      ViewContractBank
        .DefinirColunasCom<ContratoBancario>()
        .IncluirCampo(c => c.Codigo, "Código")
        .IncluirCampo(c => c.Descricao, "Descrição")
        .IncluirCampo(c => c.EmpresaId, "Empresa").ComoCombo(_empresasLocal, e => e.Codigo, e => $"{e.Codigo} - {e.NomeDaEmpresa}")
        .IncluirCampo(c => c.BancoNome, "Banco")
        .IncluirCampo(c => c.Agencia, "Agência")
        .IncluirCampo(c => c.Conta, "Conta")
        .IncluirCampo(c => c.ModalidadeId, "Modalidade").ComoCombo(_modalidadesBoleto, m => m.Value, m => m.Description);
    }

    /// <summary>
    /// Throws the same message when no valid row is focused or when the focused row is not a
    /// ContratoBancario; in both cases the ContratoBancario property keeps its previous value.
    /// </summary>
    private void ObterSelecionado()
    {
      if (ViewContractBank.IsValidRowHandle(ViewContractBank.FocusedRowHandle) == false)
        throw new Exception("Por favor, selecione um contrato.");

      var contrato = ViewContractBank.GetRow(ViewContractBank.FocusedRowHandle) as ContratoBancario;
      if (contrato == null)
        throw new Exception("Por favor, selecione um contrato.");

      ContratoBancario = contrato;
    }

    #region Events

    private void cmdOK_Click(object sender, EventArgs e)
    {
      try
      {
        SelecionarOContratoEFechar();
      }
      catch (Exception erro)
      {
        ShowMessageError(erro);
      }
    }

    #endregion

    #region Methods
    /// <summary>
    /// The exception is caught and shown here, so a failed selection never reaches the catch blocks
    /// of the event handlers that call this method.
    /// </summary>
    private void SelecionarOContratoEFechar()
    {
      try
      {
        ObterSelecionado();

        DialogResult = DialogResult.OK;
        Close();
      }
      catch (Exception erro)
      {
        ShowMessageError(erro);
      }
    }
    private void PreencherContrato()
    {
      var filtro = new FiltroContratoBancario
      {
        EmpresasIds = _empresaIds, Ativo = true 
      };

      // With no company ids given, the filter falls back to every company in the same database as
      // the local company; for example, if companies 1, 2 and 3 share that database, EmpresasIds
      // becomes [1, 2, 3].
      if (_empresaIds.Any()==false)
      {
        var empresasRaw = _empresasLocal.Where(x => x.BancoDeDados == _empresaLocal.BancoDeDados).ToList();
        filtro.EmpresasIds = empresasRaw.Select(x => x.Codigo).ToList();

        var parametroGeral = this.Resolve<ITodosOsParametrosGerais>().Obter();

        var habilitado = parametroGeral != null && parametroGeral.ExibirSomenteTituloFilialUsuario;

        var detalheDaEmpresa = this.Resolve<IDetalhesDaEmpresa>().Obter();

        habilitado = habilitado && detalheDaEmpresa != null && detalheDaEmpresa.MultiplasFiliaisAtivada;

        // The narrowing applies only when the general parameter and multi-branch mode are both on;
        // a null parameter or a null company detail turns it off. When it applies, only companies
        // whose CodigoDaFilial matches one of the user's branch codes remain, and this can leave
        // the list empty.
        if (habilitado)
        {
          var usuarioConectado = this.Resolve<IUsuarioConectado>();
          var filiaisUsuario = this.Resolve<ITodasFilialUsuario>().ObterPor(usuarioConectado.UserName);
          filtro.EmpresasIds = empresasRaw.Where(e => filiaisUsuario.Select(x => x.FilialCodigo).Contains(e.CodigoDaFilial)).Select(x => x.Codigo).ToList();
        }
      }

      var contratos = _servicoDeContratoBancario.ObterPor(filtro);

      grdContractBank.DataSource = contratos;

      // Columns are fitted after binding because the designer turns ColumnAutoWidth off, so widths
      // would not follow the loaded data otherwise.
      ViewContractBank.BestFitColumns();
    }

    private void grdContractBank_DoubleClick(object sender, EventArgs e)
    {
      try
      {
        SelecionarOContratoEFechar();
      }
      catch (Exception erro)
      {
        ShowMessageError(erro);
      }
    }

    #endregion
  }
}
