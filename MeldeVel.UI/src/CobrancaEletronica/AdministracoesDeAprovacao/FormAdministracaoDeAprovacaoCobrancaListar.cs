/*
 * Lists the charge-approval setups of every local company that shares the logged-in company's
 * database, and lets the user add, edit, duplicate or remove them. The constructor loads the
 * companies first, then builds the grid columns from them and fills the grid. Each button checks a
 * permission and, where it needs a record, gets it through ObterAdmAprovacaoSelecionado. After a
 * change, or an OK from the editor, it reloads the grid. Errors inside the buttons are caught and
 * shown in an error box, while errors during construction escape to the caller.
 */
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.AutorizacoesDeUsuario;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System;
using System.Linq;
using System.Windows.Forms;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;
using Obberel.Framework;
using System.Collections.Generic;

namespace MeldeVel.UI.CobrancaEletronica.AdministracoesDeAprovacao;

public partial class FormAdministracaoDeAprovacaoCobrancaListar : Obberel.UI.Form
{
    private IServicoDeAdministracaoAprovacaoCobranca _servicoDeAdministracaoAprovacaoCobranca;
    private List<EmpresaLocal> _empresasLocals;
    private IEmpresaLocalLogada _empresaLocalLogada;
    private readonly IPermissao _permissao;
    /// <summary>
    /// Key of the extra "Todas" entry that is placed first in the company combo.
    /// </summary>
    private const int ValorZero = 0;

    public FormAdministracaoDeAprovacaoCobrancaListar()
    {
        InitializeComponent();
        // Runs before _permissao is set, so none of the loading steps can use it.
        InicializarFormulario();

        _permissao = this.Resolve<IPermissao>();
        _permissao.TemPermisssao(Seguranca.AdmAprovacao, TipoDePermissaoEnum.Consultar, true);
    }

    private void InicializarFormulario()
    {
        // Must run first, because both the column setup and the grid query read _empresasLocals,
        // which this step fills.
        CarregarDadosAuxiliares();
        FormatarGridAdmAprovacao();
        PreencherGridAdmAprovacao();
    }

    private void PreencherGridAdmAprovacao()
    {
        grdAdmAprovacao.DataSource = null;

        // Records come back for the listed company codes and are shown with the newest
        // DataVigencia first. On equal dates the higher Codigo comes first, so codes 7 and 9 with
        // the same date show as 9, then 7.
        grdAdmAprovacao.DataSource = this.Resolve<IServicoDeAdministracaoAprovacaoCobranca>()
            .ObterTodasPor(_empresasLocals.Select(c => c.Codigo).ToList(), false)
            .OrderByDescending(x => x.DataVigencia)
            .ThenByDescending(c => c.Codigo)
            .ToList();

        viewAdmAprovacao.BestFitColumns();
    }

    private void CarregarDadosAuxiliares()
    {
        _servicoDeAdministracaoAprovacaoCobranca = this.Resolve<IServicoDeAdministracaoAprovacaoCobranca>();

        var servicoDeEmpresaLocal = this.Resolve<IServicoDeEmpresaLocal>();
        _empresaLocalLogada = this.Resolve<IEmpresaLocalLogada>();

        _empresasLocals = servicoDeEmpresaLocal.ObterTodas()
            .OrderByDescending(c => c.Codigo)
            .Where(c => c.BancoDeDados == _empresaLocalLogada.BancoDeDados)
            .ToList();

        // If no company matches this database, the exception leaves the constructor, so the form
        // is never built.
        if (!_empresasLocals.Any())
            throw new Exception(
                $@"Não existe empresa configurada para o banco [{_empresaLocalLogada.BancoDeDados}]");
    }
    private void FormatarGridAdmAprovacao()
    {
        // The combo shows each EmpresaId as "code - name": a company with code 5 shows as "5 - "
        // followed by its name, and key 0 shows as "0 - Todas".
        var empresasLocais = new List<KeyValuePair<int, string>> { new(ValorZero, "Todas") };
        _empresasLocals.ForEach(empresa => empresasLocais.Add(new KeyValuePair<int, string>(empresa.Codigo, empresa.NomeDaEmpresa)));

        viewAdmAprovacao
            .DefinirColunasCom<AdministracaoAprovacaoCobranca>()
            .IncluirCampo(c => c.Codigo, "Código", false).ComoNumerico<AdministracaoAprovacaoCobranca>().ComoNumerico<AdministracaoAprovacaoCobranca>()
            .IncluirCampo(c => c.EmpresaId, "Empresa", false).ComoCombo(empresasLocais, c => c.Key, c => $"{c.Key} - {c.Value}").NaoPermitirEdicao<AdministracaoAprovacaoCobranca>()
            .IncluirCampo(c => c.DataVigencia, "Data Vigência", false).ComoData<AdministracaoAprovacaoCobranca>().NaoPermitirEdicao<AdministracaoAprovacaoCobranca>()
            .IncluirCampo(c => c.QuantidadeAssinaturas, "Qtd. Assinaturas", false).ComoNumerico<AdministracaoAprovacaoCobranca>().NaoPermitirEdicao<AdministracaoAprovacaoCobranca>()
            ;
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        // DialogResult is set before Close so that a caller using ShowDialog receives OK.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void cmdAdd_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.AdmAprovacaoRenegociacaoIncluir, TipoDePermissaoEnum.Consultar, true);

            // A new, empty record goes to the editor, and the grid reloads only when the editor
            // returns OK.
            var admAprovacao = new AdministracaoAprovacaoCobranca();

            var formEditarAdmAprovacao = this.Resolve<FormAdministracaoDeAprovacaoCobrancaEditar>(
                    new KeyValuePair<string, object>("administracaoAprovacaoCobranca", admAprovacao));

            if (formEditarAdmAprovacao.ShowDialog(this) == DialogResult.OK)
                PreencherGridAdmAprovacao();
        }
        catch (Exception ex)
        {
            // The exception is logged and, like the other buttons, shown in an error box.
            Console.WriteLine(ex);
            ShowMessageError(ex, false);
        }
    }

    private void cmdRemove_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.AdmAprovacaoRenegociacaoRemover, TipoDePermissaoEnum.Consultar, true);
            var admAprovacao = ObterAdmAprovacaoSelecionado();

            // The record is fetched before this question, so an empty selection fails with its
            // message before anything is asked.
            var resultado = MessageBox("Deseja excluir o modelo de aprovação selecionado?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (resultado != DialogResult.Yes)
                return;

            // Removal is by Codigo. The grid is reloaded before the success message, so the
            // removed row is already gone when the message appears.
            _servicoDeAdministracaoAprovacaoCobranca.RemoverAdmAprovacaoPor(admAprovacao.Codigo);
            PreencherGridAdmAprovacao();

            ShowSucessfullMessage("Operação realizada com sucesso.");
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    private void cmdUpdate_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.AdmAprovacaoRenegociacaoAtualizar, TipoDePermissaoEnum.Consultar, true);

            var admAprovacao = ObterAdmAprovacaoSelecionado();
            var formEditarAdmAprovacao = this.Resolve<FormAdministracaoDeAprovacaoCobrancaEditar>(
                    new KeyValuePair<string, object>("administracaoAprovacaoCobranca", admAprovacao));

            if (formEditarAdmAprovacao.ShowDialog(this) == DialogResult.OK)
                PreencherGridAdmAprovacao();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }

    private AdministracaoAprovacaoCobranca ObterAdmAprovacaoSelecionado()
    {
        // If no row is focused, or the row is of another type, code 0 is sent to ObterPor. A null
        // result then raises the "Nenhuma linha selecionada!" exception, which each button's catch
        // displays.
        var pagamentoSelecionado = viewAdmAprovacao.GetFocusedRow() as AdministracaoAprovacaoCobranca;

        var admAprovacao = _servicoDeAdministracaoAprovacaoCobranca.ObterPor(pagamentoSelecionado?.Codigo ?? 0);
        return admAprovacao ?? throw new Exception("Nenhuma linha selecionada!");
    }

    private void cmdDuplicate_Click(object sender, EventArgs e)
    {
        try
        {
            _permissao.TemPermisssao(Seguranca.AdmAprovacaoRenegociacaoAtualizar, TipoDePermissaoEnum.Consultar, true);

            var admAprovacao = ObterAdmAprovacaoSelecionado();
            // The fetched record's Codigo is set to 0 before it opens in the editor, which here is
            // created directly instead of through Resolve.
            admAprovacao.Codigo = 0;

            var form = new FormAdministracaoDeAprovacaoCobrancaEditar(admAprovacao);
            if (form.ShowDialog(this) == DialogResult.OK)
                PreencherGridAdmAprovacao();
        }
        catch (Exception ex)
        {
            ShowMessageError(ex, false);
        }
    }
}
