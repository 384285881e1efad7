/*
 * Fills the bank contract form's company pickers, company grid and option combo boxes, and keeps
 * the company picker in step with the contract being edited. Each combo is filled from an
 * enumerator list or a service and then set from the matching property of _contratoBancario, so
 * the contract must be loaded before FormatarCombos runs. Choosing a company from either picker
 * writes the company into _contratoBancario and then shows its code and name in both fields.
 * PreencherComboCorrespondenteBancario rebuilds the correspondent bank list for a given bank code
 * and selects the contract's stored correspondent.
 */
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.Pagamentos.Extensoes;
using Ninject;
using System;
using System.ComponentModel;
using System.Data;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using DevExpress.XtraGrid.Columns;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using static MeldeVel.Service.Extencoes.ExtensoesDaGridParaClasses;


namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancario : Obberel.UI.Form
    {
        /// <summary>
        /// Code and name fields share one selection-list source and one callback, so a lookup by
        /// either field ends in AposSelecionarUmaEmpresa, which fills both.
        /// </summary>
        private void FormatarListaDeSelecaoDeEmpresa()
        {
            var listaDeSelecaoEmpresa = this.Resolve<ITodasListaDeSelecao<EmpresaLocal>>();

            // The strings given here match the EmpresaLocal properties Codigo and NomeDaEmpresa
            // that the callback reads back.
            var parametroCodigo = new ListaDeSelecaoParametroEmpresaLocal("Codigo");
            var parametroNome= new ListaDeSelecaoParametroEmpresaLocal("NomeDaEmpresa");

            txtCompany.CriarListaDeSelecaoPara(this, listaDeSelecaoEmpresa, parametroCodigo,null,AposSelecionarUmaEmpresa);
            txtCompanyName.CriarListaDeSelecaoPara(this, listaDeSelecaoEmpresa, parametroNome,null,AposSelecionarUmaEmpresa);
        }

        /// <summary>
        /// Runs after a company is picked in either field and copies it into the contract and both
        /// fields.
        /// </summary>
        private void AposSelecionarUmaEmpresa(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> empresaArg)
        {
            try
            {
                // With nothing selected the method returns early, so the contract keeps its
                // earlier company and the fields keep their current text.
                if (empresaArg.ObjetoSelecionado == null) return;

                // The entity and its flattened code and name are set together so EmpresaLocal,
                // EmpresaId and EmpresaNome always describe the same company.
                _contratoBancario.EmpresaLocal = empresaArg.ObjetoSelecionado;
                _contratoBancario.EmpresaId = _contratoBancario.EmpresaLocal.Codigo;
                _contratoBancario.EmpresaNome = _contratoBancario.EmpresaLocal.NomeDaEmpresa;

                // Both editors are written, so picking by code also fills the name field and
                // picking by name also fills the code field.
                txtCompany.EditValue = _contratoBancario.EmpresaLocal.Codigo;
                txtCompanyName.EditValue = _contratoBancario.EmpresaLocal.NomeDaEmpresa;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of leaving the UI event, and any contract
                // fields set before the failure stay set.
                this.ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// Sets up the grid of per-company rows (ContratoBancarioEmpresa) that belong to the
        /// contract.
        /// </summary>
        private void FormatarGridEmpresas()
        {
            // The company list is read once when the grid is formatted, so companies added later
            // only appear in the combo after this runs again.
            var empresasLocais = _servicoDeEmpresaLocal.ObterTodas();

            // The company column stores EmpresaCodigo but displays code and name: a company with
            // Codigo 3 and NomeDaEmpresa "Matriz" shows as "3 - Matriz".
            ViewContractCompany
                .DefinirColunasCom<ContratoBancarioEmpresa>()
                .IncluirCampo(e => e.EmpresaCodigo, "Empresa")
                .ComoCombo(empresasLocais, e => e.Codigo, e => $"{e.Codigo} - {e.NomeDaEmpresa}")
                .IncluirCampo(e => e.FormaDePagamentoCodigo, "Forma de Pagamento")
                .IncluirCampo(e => e.ContaContabilParaBaixa, "Conta Contábil de Baixa")
                .IncluirCampo(e => e.ContaContabilParaDesconto, "Conta de Desconto")
                .IncluirCampo(e => e.AgenciaBanco, "Agência p/ Rateio")
                .IncluirCampo(e => e.ContaBanco, "Conta Bancária p/ Rateio")
                .IncluirCampo(e => e.ContaContabilBanco, "Conta Contábil do Banco");

            ViewContractCompany.OptionsMenu.EnableColumnMenu = false;
        }

        /// <summary>
        /// Every combo follows the same three steps: clear, add the options, then select the
        /// contract's current value.
        /// </summary>
        private void FormatarCombos()
        {
            // Enumerator lists supply an ID, converted to int to become the option value, and a
            // Description, which is the text shown.
            var todosOsTiposDeContratosBancarios = _todosOsEnumeradores.ObterTodos<TipoDeContratoBancarioEnum>();
            var todosOsIdentificadosPor = _todosOsEnumeradores.ObterTodos<BoletoIdentificadoPorEnum>();
            var todosOsCodigosDeBaixa = _todosOsEnumeradores.ObterTodos<CodigoDeBaixaNoRetornoEnum>();
            var todosOsComportamentosDaParcelasFechadas = _todosOsEnumeradores.ObterTodos<ComportamentoDaParcelaFechadaEnum>();
            var todasModalidadesDeDescontos = _todosOsEnumeradores.ObterTodos<ModalidadeDeDescontoEnum>();
            var todasOrigensDeJurosEMultas = _todosOsEnumeradores.ObterTodos<OrigemDeJurosEMultasEnum>();
            var todasOrigensDeVencimentoDoBoletos = _todosOsEnumeradores.ObterTodos<OrigemDeVencimentoDoBoletoEnum>();
            var todosTipoIdentificadorDebitos = _todosOsEnumeradores.ObterTodos<TipoIdentificadorDebitoEnum>();
            var todosTiposDataDaBaixaRetorno = _todosOsEnumeradores.ObterTodos<TipoDataBaixaRetornoEnum>();
            // Form items and the online VAN APIs come from services resolved through the container
            // instead of from enumerators.
            var itensDeFormularioDoSbo = this.Resolve<ITodosOsSboItensDeFormulario>();
            var todasConfiguracoesDeTelefoneNoParceiro = _todosOsEnumeradores.ObterTodos<ConfiguracaoDeTelefoneNoParceiroEnum>();
            var todasOrigemsDeNrDeDocumento = _todosOsEnumeradores.ObterTodos<OrigemNrDocumentoEnum>();
            var todosTipoProtestoNegativacao = _todosOsEnumeradores.ObterTodos<TipoProtestoNegativacaoEnum>();
            var todasVansOnline = this.Resolve<Dominio.IntegracaosVanOnline.Vans.IServicoVanOnlineApi>();
            var todasVansOnlineApi = todasVansOnline.ObterTodas();
            var todosOsTipoChavePix = _todosOsEnumeradores.ObterTodos<TipoChavePixEnum>();
            var todosTipoEmissaoDistribuicaoTitulo = _todosOsEnumeradores.ObterTodos<TipoEmissaoDistribuicaoTituloGenericoEnum>();
            var tipoContabilizacaoDespesaCartorios = _todosOsEnumeradores.ObterTodos<TipoContabilizacaoDespesaCartorioEnum>();

            //itens de formulario não informado tem Id = 0

            #region Combos combos

            cboType.ValidValues.Clear();
            // Clearing first means calling FormatarCombos again replaces the options instead of
            // adding duplicates; this is the only combo that names value lookup explicitly.
            todosOsTiposDeContratosBancarios.ForEach(t => { cboType.ValidValues.Add(t.ID.To<int>(), t.Description); });
            cboType.Select(_contratoBancario.Tipo, Obberel.UI.BoSearchKey.psk_ByValue);

            cboIdentifyBy.ValidValues.Clear();
            todosOsIdentificadosPor.ForEach(b => { cboIdentifyBy.ValidValues.Add(b.ID.To<int>(), b.Description); });
            cboIdentifyBy.Select(_contratoBancario.BoletoIdentificadoPor);

            cboLowReturnCode.ValidValues.Clear();
            todosOsCodigosDeBaixa.ForEach(b => { cboLowReturnCode.ValidValues.Add(b.ID.To<int>(), b.Description); });
            cboLowReturnCode.Select(_contratoBancario.CodigoDeBaixaERetorno);

            cboInstallmentClosedBeahavior.ValidValues.Clear();
            todosOsComportamentosDaParcelasFechadas.ForEach(b => { cboInstallmentClosedBeahavior.ValidValues.Add(b.ID.To<int>(), b.Description); });
            cboInstallmentClosedBeahavior.Select(_contratoBancario.ComportamentoDaParcelaFechada);

            discountBoeModeCombBox.ValidValues.Clear();
            todasModalidadesDeDescontos.ForEach(b => { discountBoeModeCombBox.ValidValues.Add(b.ID.To<int>(), b.Description); });
            // PreencherCombosDescontoAvancado is called right after the discount mode combo is
            // filled and selected.
            discountBoeModeCombBox.Select(_contratoBancario.ModalidadeDescontoId);
            PreencherCombosDescontoAvancado();

            interestBoeModeCombBox.ValidValues.Clear();
            todasOrigensDeJurosEMultas.ForEach(b => { interestBoeModeCombBox.ValidValues.Add(b.ID.To<int>(), b.Description); });
            interestBoeModeCombBox.Select(_contratoBancario.OrigemDeJurosEMultasId);

            dueDateInterestBoeModeCombBox.ValidValues.Clear();
            todasOrigensDeVencimentoDoBoletos.ForEach(b => { dueDateInterestBoeModeCombBox.ValidValues.Add(b.ID.To<int>(), b.Description); });
            dueDateInterestBoeModeCombBox.Select(_contratoBancario.ModoOrigemVencimento);

            tipoIdentificadorDebitoCcCombo.ValidValues.Clear();
            todosTipoIdentificadorDebitos.ForEach(b => { tipoIdentificadorDebitoCcCombo.ValidValues.Add(b.ID.To<int>(), b.Description); });
            tipoIdentificadorDebitoCcCombo.Select(_contratoBancario.TipoIdentificadorDebito);

            cbTipoDataDaBaixaRetorno.ValidValues.Clear();
            todosTiposDataDaBaixaRetorno.ForEach(t => { cbTipoDataDaBaixaRetorno.ValidValues.Add(t.ID.To<int>(), t.Description); });
            cbTipoDataDaBaixaRetorno.Select(_contratoBancario.TipoDataBaixaRetorno);

            // Form items use Codigo as the option value and Descricao as the text, not the
            // ID/Description pair of the enumerators.
            var itensDeFormularioApenasAbertos = itensDeFormularioDoSbo.ObterTodos();
            cbItemDeFormularioPadrao.ValidValues.Clear();
            // The 0 entry is added before the real items, so a contract whose
            // ItemDeFormularioPadrao is 0 still finds an option to select.
            cbItemDeFormularioPadrao.ValidValues.Add(0, "Não Informado");
            itensDeFormularioApenasAbertos.ForEach(t => { cbItemDeFormularioPadrao.ValidValues.Add(t.Codigo, t.Descricao); });
            cbItemDeFormularioPadrao.Select(_contratoBancario.ItemDeFormularioPadrao);

            cbConfigTelefoneNoParceiro.ValidValues.Clear();
            todasConfiguracoesDeTelefoneNoParceiro.ForEach(b => { cbConfigTelefoneNoParceiro.ValidValues.Add(b.ID.To<int>(), b.Description); });
            cbConfigTelefoneNoParceiro.Select(_contratoBancario.ConfigTelefoneNoParceiro);

            cbOrigemNrDocumento.ValidValues.Clear();
            todasOrigemsDeNrDeDocumento.ForEach(b => { cbOrigemNrDocumento.ValidValues.Add(b.ID.To<int>(), b.Description); });
            cbOrigemNrDocumento.Select(_contratoBancario.OrigemNrDocumento);

            cbTipoProtestoNegativacao.ValidValues.Clear();
            todosTipoProtestoNegativacao.ForEach(b => { cbTipoProtestoNegativacao.ValidValues.Add(b.ID.To<int>(), b.Description); });
            cbTipoProtestoNegativacao.Select(_contratoBancario.TipoProtestoNegativacao);

            // The VAN combo clears both its value list and its editor items before the 0 "Não
            // Informada" entry goes in, so a VanApiCodigo of 0 matches that entry.
            cbVanApiCodigo.ValidValues.Clear();
            cbVanApiCodigo.Properties.Items.Clear();
            cbVanApiCodigo.ValidValues.Add(0, "Não Informada");
            // VAN options use the API's Id as value and DescricaoApi as the displayed text.
            todasVansOnlineApi.ForEach(b => { cbVanApiCodigo.ValidValues.Add(b.Id, b.DescricaoApi); });
            cbVanApiCodigo.Select(_contratoBancario.VanApiCodigo);

            cboTipoChavePix.ValidValues.Clear();
            todosOsTipoChavePix.ForEach(b => { cboTipoChavePix.ValidValues.Add(b.ID.To<int>(), b.Description); });
            cboTipoChavePix.Select(_contratoBancario.TipoChavePix);

            cboTipoEmissaoDistribuicaoTitulo.ValidValues.Clear();
            todosTipoEmissaoDistribuicaoTitulo.ForEach(t => cboTipoEmissaoDistribuicaoTitulo.ValidValues.Add(t.ID.To<int>(), t.Description));
            cboTipoEmissaoDistribuicaoTitulo.Select(_contratoBancario.TipoEmissaoDistribuicaoTitulo);

            cboTipoContabilizacaoDespesaCartorio.ValidValues.Clear();
            tipoContabilizacaoDespesaCartorios.ForEach(t => cboTipoContabilizacaoDespesaCartorio.ValidValues.Add(t.ID.To<int>(), t.Description));
            cboTipoContabilizacaoDespesaCartorio.Select(_contratoBancario.TipoContabilizacaoDespesaCartorio);

            #endregion
        }
        
        /// <summary>
        /// Takes a bank code and lists only that bank's correspondents; the combo is rebuilt on
        /// each call, so it can run again when the bank changes.
        /// </summary>
        private void PreencherComboCorrespondenteBancario(string bancoCodigo)
        {
            // Descending order by Id puts the highest Id first, for example Ids 2, 7 and 5 come
            // out as 7, 5, 2.
            var correspondenteBancarios = _todosOsCorrespondenteBancario
                .ObterPor(bancoCodigo)
                .OrderByDescending(x => x.Id);

            // Both the ValidValues and Properties.Items are cleared, as in the VAN combo further up,
            // so entries from an earlier bank code do not stay in the list.
            cboCorrespondingBank.ValidValues.Clear();
            cboCorrespondingBank.Properties.Items.Clear();

            // Each correspondent becomes one option, with Id as the value and Descricao as the
            // text.
            foreach (var correspondenteBancario in correspondenteBancarios)
            {
                cboCorrespondingBank.ValidValues.Add(correspondenteBancario.Id, correspondenteBancario.Descricao);
            }

            // Selection happens after the list is rebuilt, so the contract's BancoCorrespondente
            // is matched against this bank's correspondents only.
            cboCorrespondingBank.Select(_contratoBancario.BancoCorrespondente);
        }
    }
}
