/*
 * Prepares the bank contract screen once: it loads lookup lists, sets up the contract grid's
 * columns, colours inactive rows, fills the editor combos and builds the table that pairs each
 * contract property with the control that edits it. FormatarContrato does all of this in one pass.
 * The lookup lists are read once into locals and shared by the grid columns and the combos. The
 * property-to-control pairing is kept in _formularioContrato so it is still there after setup
 * ends.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FastReport;
using FastReport.Data;
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.UI.Filiais;
using MeldeVel.UI.Pagamentos.Bancos;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.UI;
using System.Linq;
using DevExpress.Utils;
using System.Drawing;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;

namespace MeldeVel.UI.Pagamentos
{
    public partial class ContratosBancariosForm : Form
    {
        /// <summary>
        /// Setup order matters here. The bank, movement-code and address-type lists are loaded
        /// before the grid columns and combos that use them. The form binding is built only after
        /// every combo it points at has been filled.
        /// </summary>
        private void FormatarContrato()
        {
			// The project picker and the VAN integration combo are set up first, before any lookup
			// data is loaded.
			FormatChooseProjeto();
			PreencherComboVanIntegracaoApi();
			// The handler is attached before bancoCombo is filled further down. If filling the
			// combo changes its edit value, BancoCombo_EditValueChanged runs during setup and not
			// only when the user picks a bank.
			bancoCombo.EditValueChanged += BancoCombo_EditValueChanged;
            // The full bank list feeds only the grid's "Banco" column. A contract whose bank has
            // no layout can therefore still show its bank name in the grid, even though the editor
            // combo below will not offer that bank.
            var todosOsBancos = _todosOsBancos.ObterTodos();
            var todosOsMovimentosDeRemesa = _todosOsCodigosDeMovimentoDeRemessa.ObterTodos();
            var todosOsTiposDeEndereco = _todosOsTipoDeEndereco.ObterTodos();
            // CodigoDoBanco is added twice. The "N°" column shows the raw number. The "Banco"
            // column uses the same code as a combo value and shows the matching Nome. For example,
            // a row with CodigoDoBanco 1 shows 1 under "N°" and the name of the bank whose Codigo
            // is 1 under "Banco".
            viewContratos.
                DefinirColunasCom<ContratoBancarioDePagamento>().
                IncluirCampo(c => c.Codigo, "Código").
                ComoNumerico().
                IncluirCampo(c => c.CodigoDoBanco, "N°").
                ComoNumerico().
                IncluirCampo(c => c.Descricao, "Descrição").
                IncluirCampo(c => c.CodigoDoBanco, "Banco").
                ComoCombo(todosOsBancos, c => c.Codigo, c => c.Nome).
                IncluirCampo(c => c.Inativo, "Inativo").
                ComoBooleano().
                IncluirCampo(c => c.DataInativacao, "Data Inativação").
                ComoDataHora();
            // Custom cell drawing is added alongside the format condition below, so both take part
            // in how cells are painted.
            viewContratos.CustomDrawCell += ViewContratos_CustomDrawCell;
            // The arguments are condition NotEqual, tag false, first value false, no second value
            // and applyToRow true. A row whose Inativo value differs from false, such as true,
            // gets this appearance on every cell, not just the Inativo cell. The column is looked
            // up by the name "Inativo", so that name must match the column defined above.
            var formatCondition = new StyleFormatCondition(FormatConditionEnum.NotEqual, viewContratos.Columns["Inativo"], false, false, null, true);
            formatCondition.Appearance.BackColor = Color.Red;
            // Once added to FormatConditions, the condition is re-checked by the grid for each row
            // as it is painted.
            viewContratos.FormatConditions.Add(formatCondition);
            // ToList materialises the result once, so the list handed to bancoCombo is a fixed
            // snapshot. Later changes in the service are not seen until this runs again.
            var bancosParaSelecao = _servicoDoContrato.ObterBancosComLayouties().ToList();
            // The branch combo is filled from the form's _todasAsFiliais list, not from a fresh
            // query here.
            filialCombo.PreencherComboDeFilial(_todasAsFiliais);
            bancoCombo.PreencherComboDeBancos(bancosParaSelecao);
            // The movement codes and address types fill their combos from the lists loaded at the
            // start. They are not fetched a second time.
            PreecherCodigosMovimentoRemessaCombo(todosOsMovimentosDeRemesa);
            PreecherTipoDeEnderecoCombo(todosOsTiposDeEndereco);
            // Each Para call pairs one contract property with one editor control, and the finished
            // chain is stored in _formularioContrato. Combo-backed properties such as
            // CodigoDoBanco, CodigoDaFilial, CodigoMovimentoRemessa and CodigoDoTipoDeEndereco are
            // paired here only after their combos have been filled.
            _formularioContrato = this.
                DefinirControlesPara<ContratoBancarioDePagamento>().
                Para(c => c.Codigo, codigoEdit).
                Para(c => c.DataCadastro, dataCriacaoEdit).
                Para(c => c.Descricao, descricaoEdit).
                Para(c => c.CodigoDoBanco, bancoCombo).
                Para(c => c.Agencia, agenciaEdit).
                Para(c => c.AgenciaDigito, agenciaDigitoEdit).
                Para(c => c.ContaOperacao, contaOperacaoEdit).
                Para(c => c.ContaCorrente, contaCorrenteEdit).
                Para(c => c.ContaDigito, contaDigitoEdit).
                Para(c => c.PaisDoBanco, paisBancoEdit).
                Para(c => c.NumeroDoConvenio, convenioEdit).
                Para(c => c.CodigoDaFilial, filialCombo).
                Para(c => c.CodigoDoLayoutDaRemessa, layoutDaRemessaCombo).
                Para(c => c.DiretorioPadraoDeRemessa, diretorioRemessaEdit).
                Para(c => c.TemplateDoNomeDoArquivoDeRemessa, nomeDoArquivoEdit).
                Para(c => c.DiretorioPadraoDoDeRetorno, diretorioRetornoEdit).
                Para(c => c.CodigoDoLayoutDeRetorno, layoutRetornoCombo).
                Para(c => c.SequencialDaProximaRemessa, sequencialDaRemessaEdit).
                Para(c => c.PrefixoNrDocumento, prefixoNrDocumentoEdit).
                Para(c => c.AgrupaBaixaTipoPag, agrupaBaixaChk).
                Para(c => c.CodigoDoLayoutDeDda, layoutDdaCombo).
                Para(c => c.SequenciaDiariaDoArquivoPorConvenio, sequenciaDiariaArquivoPorConverioChk).
                Para(c => c.CodigoMovimentoRemessa, CodigoMovimentoRemessaCombo).
                Para(c => c.CodigoDoTipoDeEndereco, TipoDeEnderecoCombo).
                Para(c => c.UsarCnpjRaizNoDda, chkUsarCnpjRaizNoDda).
                Para(c => c.RestringirProjeto, chkRestringirProjeto).
                Para(c => c.Projeto, projetoEdit).
                Para(c => c.FiltroParaArquivoDeRetorno, filtroParaArquivoDeRetornoEdit).
                Para(c => c.ProcessaRetornoPeloServico, chkProcessaRetornoPeloServico).
                Para(c => c.ParametroTransmissao, parametroTransmissaoEdit).
				Para(c => c.NaoBloquearCodigoBarrasSegmentoGoverno, chkNaoBloquearCodigoBarrasSegmentoGoverno).
				Para(c => c.NaoVincularDdaQuandoEncontrarMaisDeUmaParcela, chkNaoVincularDdaQuandoEncontrarMaisDeUmaParcela).
                Para(c => c.RestringirFilial, chkRestringirfilial).
                Para(c => c.NaoBloquearCodigoBarrasSemValor, chkNaoBloquearCodigoBarrasSemValor).
                Para(c => c.CreditoEmContaRealtime, chkCreditoEmContaRealtime).
				Para(c => c.NaoBloquearBoletoVencido, chkNaoBloquearBoletoVencido).
				Para(c => c.CodigoDoCompromisso, codigoDoCompromissoEdit).
				Para(c => c.ProcessarBaixaIndividualRetorno, chkProcessarBaixaIndividualRetorno).
				Para(c => c.ItemDeFormularioPadrao, itemDeFormularioCombo).
			    Para(c => c.AtribuirProjetoDocumentoPagamento, chkAtribuirProjetoDocumentoPagamento).
                Para(c => c.PermitirSomenteUmLoteNaRemessa, chkPermitirSomenteUmLoteNaRemessa).
				Para(c => c.TipoProcessoAprovacaoPagamento, itemDeAprovacaoPagamentoCombo).
                Para(c => c.NaoGerarSegmentoB, chkNaoGerarSegmentoB).
                Para(c => c.PermitirPagamentoRetroativo, chkPermitirPagamentoRetroativo).
					Para(c => c.ValidarCnpjDaEmpresaVinculoAutomaticoDda, chkValidarCnpjDaEmpresaVinculoAutomaticoDda).
					Para(c => c.NaoGerarSegmentoJ52, chkNaoGerarSegmentoJ52).
					Para(c => c.NaoImportarLotesDdaDeFiliaisNaoCadastradas, chkNaoImportarLotesDdaDeFiliaisNaoCadastradas).
					Para(c => c.DiretorioPadraoDeDda, diretorioDdaEdit).
					Para(c => c.FiltroParaArquivoDeDda, filtroParaArquivoDeDdaEdit).
					Para(c => c.UtilizarServicoAutomatizacaoDda, chkUtilizarServicoAutomatizacaoDda).
					Para(c => c.NumeroDiasParaVinculoDda, numeroDiasParaVinculoEdit).
					Para(c => c.VinculoAutomaticoServicoDda, chkVinculoAutomaticoServicoDda).
					Para(c => c.CodigoCei, codigoCeiEdit).
					Para(c => c.TipoCompromisso, tipoCompromissoEdit).
					Para(c => c.Inativo, chkInativa).
					Para(p => p.PagamentoOnlineApi, chkPagamentoOnlineApi).
					Para(p => p.ChaveAutenticacao1Api, edChaveAutenticacao1Api).
					Para(p => p.ChaveAutenticacao2Api, edChaveAutenticacao2Api).
					Para(p => p.ChaveAutenticacao3Api, edChaveAutenticacao3Api).
					Para(p => p.UrlTokenApi, edUrlTokenApi).
					Para(p => p.UrlProcessoApi, edUrlProcessoApi).
				Para(p => p.TokenApi, edTokenApi).
				Para(p => p.ValidadeTokenApi, edValidadeTokenApi).
				Para(p => p.EnviarComprovanteProcessamentoRetorno, chkEnviarComprovanteProcessamentoRetorno).
                Para(p => p.AnexarComprovanteContaAPagar, chkAnexarComprovanteContaAPagar).
                Para(p => p.AnexarComprovanteDocumentos, chkAnexarComprovanteDocumentos).
                Para(p => p.IntegracaoVanApi, chkIntegracaoVanApi).
				Para(p => p.VanApiNaoSalvarArquivoRemessaDiretorio, chkVanApiNaoSalvarArquivoRemessaDiretorio).
				Para(p => p.PermitirImportarArquivosComMesmoNome, chkPermitirImportarArquivosComMesmoNome).
				Para(p => p.TipoValidacaoInscricaoTitularNoBanco, cbTipoValidacaoInscricaoTitularNoBanco).
				Para(p => p.ContratoPadraoDaFilial, chkContratoPadraoDaFilial).
                Para(c => c.ContratoPadrao, chkContratoPadrao).
                Para(c => c.SugerirRiscoSacadoPadraoNaPrevisaoPagamento, chkSugerirRiscoSacadoPadraoGeracaoPrevisaoPagamento).
                Para(c => c.ContratoPadrao, chkContratoPadrao).
                Para(c => c.SequencialPagamentoOnline, txtSequencialPagamentoOnline).
                Para(c => c.NaoExibirPdfComprovanteAoEmitir, chkNaoExibirPdfComprovanteAoEmitir).
                Para(c => c.IdentificarParceiroPorCnpjRaizVinculoAutomaticoDda, chkIdentificarParceiroPorCnpjRaizVinculoAutomaticoDda).
                Para(c => c.GerarSegmentoF, chkGerarSegmentoF).
                Para(c => c.HabilitarWebHook, chkHabilitarWebHook).
                Para(c => c.ContaRiscoSacadoCodigo, contaRiscoSacadoCodigoEdit).
				Para(c => c.ContaRiscoSacadoDescricao, contaRiscoSacadoDescricaoEdit).	
				Para(p => p.DdaOnlineApi, chkDdaOnlineApi).
				Para(p => p.DdaChaveAutenticacao1Api, edDdaChaveAutenticacao1Api).
				Para(p => p.DdaChaveAutenticacao2Api, edDdaChaveAutenticacao2Api).
				Para(p => p.DdaChaveAutenticacao3Api, edDdaChaveAutenticacao3Api).
				Para(p => p.DdaUrlTokenApi, edDdaUrlTokenApi).
				Para(p => p.DdaUrlProcessoApi, edDdaUrlProcessoApi).
				Para(p => p.DdaTokenApi, edDdaTokenApi).
				Para(p => p.DdaValidadeTokenApi, edDdaValidadeTokenApi).
				Para(p => p.DdaNrUltimoRegistroApi, edDdaNrUltimoRegistroApi).
				Para(c => c.VinculoAutomaticoParaTerceiro, chkVinculoAutomaticoParaTerceiro).
				Para(c => c.CarregarJurosMultaDescontoDoDdaVinculoManual, chkCarregarJurosMultaDescontoDoDdaVinculoManual);
			// The account pick list and the accounting-history pick list are set up last, after
			// _formularioContrato has been assigned. Anything they read from that field is
			// therefore already in place.
			DefinirListaDeEscolhaParaContas();
			CriarListaDeSelecaoParaHistoricoContaContabil();
		}
	}
}
