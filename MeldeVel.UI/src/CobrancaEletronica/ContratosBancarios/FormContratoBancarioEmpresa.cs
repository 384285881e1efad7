/*
 * Edits one company's entry in a bank contract: the company, payment method, write-off and
 * discount ledger accounts and, when the contract shares credit between branches, a bank agency,
 * account and ledger account. The parameterless constructor builds the control-to-property map and
 * wires every lookup list, then the main constructor stores the contract data and fills the
 * screen. The chosen company is kept in _empresaSelecioanda, and the ledger-account and
 * payment-method lookups read it to decide which company database to query. On OK the control
 * values are copied back into ContratoBancarioEmpresa, which the caller reads after
 * DialogResult.OK.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obberel.UI;
using Obberel.DI;
using MeldeVel.UI.Pagamentos.Extensoes;
using Obberel.Framework;
using MeldeVel.UI.Comum.ListaDeSelecao.Extencoes;
using MeldeVel.UI.CobrancaEletronica.EmpresasLocal;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.UI.Sbo;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.DetalhesDaEmpresas;
namespace MeldeVel.UI.CobrancaEletronica.ContratosBancarios
{
    public partial class FormContratoBancarioEmpresa : Obberel.UI.Form
    {
        private readonly ContratoBancario _contratoBancario;
        /// <summary>
        /// The contract's own company. It is shown read-only at the top and cannot be picked as the
        /// entry's company.
        /// </summary>
        private readonly EmpresaLocal _empresaDoContrato;

        /// <summary>
        /// The entry being edited. The selection handlers write to it directly, and PreencherClasse
        /// overwrites its bound properties from the controls on save.
        /// </summary>
        public readonly ContratoBancarioEmpresa ContratoBancarioEmpresa;

        /// <summary>
        /// Starts null and is set only by AposSelecionarAEmpresa, even when the form opens on an
        /// existing entry. Until a company is picked, the ledger-account and payment-method lookups
        /// cannot be pointed at its database.
        /// </summary>
        private EmpresaLocal _empresaSelecioanda;
        private IFormulario<ContratoBancarioEmpresa> _formularioContratoBancarioEmpresa;

        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;


        public FormContratoBancarioEmpresa()
        {
            // The controls must exist before FormatarControles binds them. The handlers it
            // registers read _contratoBancario and _empresaDoContrato only when they fire, so
            // assigning those fields afterwards in the main constructor is enough.
            InitializeComponent();
            FormatarControles();
        }

        public FormContratoBancarioEmpresa(ContratoBancario contratoBancario, EmpresaLocal empresaDoContrato, ContratoBancarioEmpresa contratoBancarioEmpresa, BoFormMode pMode)
          : this()
        {
            _contratoBancario = contratoBancario;
            _empresaDoContrato = empresaDoContrato;
            ContratoBancarioEmpresa = contratoBancarioEmpresa;
            FormMode = pMode;
            _servicoDeContratoBancario = this.Resolve<IServicoDeContratoBancario>();
            // The agency, bank account and bank ledger fields appear only when the contract uses
            // credit sharing between branches. Hidden or not, they stay bound, so saving still
            // copies whatever they hold.
            DefinirVisibilidadeDosCamposDeRateio(contratoBancario.UtilizarRateioCreditoEntreFilial);
            PreencherControles();
        }

        private void DefinirVisibilidadeDosCamposDeRateio(bool exibir)
        {
            txtAgencia.Visible = exibir;
            txtContaBancaria.Visible = exibir;
            lblAgenciaConta.Visible = exibir;
            lblContaContabilDoBanco.Visible = exibir;
            txtContaContabilBanco.Visible = exibir;
            txtContaContabilBancoNome.Visible = exibir;
        }

        private void FormatarControles()
        {
            // Each Para pairs an entity property with a control. PreencherTela and
            // PreencherProperties both walk this map, so a field missing here is neither loaded
            // nor saved.
            _formularioContratoBancarioEmpresa = this.DefinirControlesPara<ContratoBancarioEmpresa>()
                .Para(p => p.EmpresaCodigo, txtCompany)
                .Para(p => p.EmpresaNome, txtCompanyName)
                .Para(p => p.FormaDePagamentoCodigo, txtPaymentMethod)
                .Para(p => p.FormaDePagamentoNome, txtPayMethodName)
                .Para(p => p.ContaContabilParaBaixa, txtAccountDown)
                .Para(p=> p.ContaContabilParaBaixaNome, txtAccountDownName)
                .Para(p => p.ContaContabilParaDesconto, txtAccountDiscount)
                .Para(p => p.ContaContabilParaDescontoNome, txtAccountDiscountName)
                .Para(p => p.AgenciaBanco, txtAgencia)
                .Para(p => p.ContaBanco, txtContaBancaria)
                .Para(p => p.ContaContabilBanco, txtContaContabilBanco)
                .Para(p => p.ContaContabilBancoNome, txtContaContabilBancoNome);

            // Any edit to a bound control raises this handler, which moves an existing record into
            // update mode.
            _formularioContratoBancarioEmpresa.AdicionarControleDeAlteracao(AlterarParaModoAtualizacao);

            var empresaListaDeSelecao = this.Resolve<ITodasListaDeSelecao<EmpresaLocal>>();

            var empresaPropriedade = new ListaDeSelecaoParametroEmpresaLocal(nameof(EmpresaLocal.Codigo));
            var empresaNomePropriedade = new ListaDeSelecaoParametroEmpresaLocal(nameof(EmpresaLocal.NomeDaEmpresa));

            // The code field and the name field share one list source and one after-handler, so a
            // pick made through either fills both fields.
            txtCompany.CriarListaDeSelecaoPara(this, empresaListaDeSelecao, empresaPropriedade, aposSelecionar: AposSelecionarAEmpresa);
            txtCompanyName.CriarListaDeSelecaoPara(this, empresaListaDeSelecao, empresaNomePropriedade, aposSelecionar: AposSelecionarAEmpresa);

            var contaContabilSboListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContaContabilDoSap>>();

            var contaContabilPropriedade = new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Codigo));
            var contaContabilNomePropriedade = new ListaDeSelecaoParametroSboContaContabil(nameof(ContaContabilDoSap.Nome));

            // Every ledger-account lookup shares AntesDeSelecionarContaContabil, which points the
            // query at the selected company's database. Each field pair then has its own handler
            // that decides which entity property receives the code.
            txtAccountDown.CriarListaDeSelecaoPara(this, contaContabilSboListaDeSelecao, contaContabilPropriedade,
                AntesDeSelecionarContaContabil, AposSelecionarAContaContabilBaixa);
            txtAccountDownName.CriarListaDeSelecaoPara(this, contaContabilSboListaDeSelecao, contaContabilNomePropriedade,
                AntesDeSelecionarContaContabil, AposSelecionarAContaContabilBaixa);
            txtAccountDiscount.CriarListaDeSelecaoPara(this, contaContabilSboListaDeSelecao, contaContabilPropriedade,
                AntesDeSelecionarContaContabil, AposSelecionarAContaContabilDesconto);
            txtAccountDiscountName.CriarListaDeSelecaoPara(this, contaContabilSboListaDeSelecao, contaContabilNomePropriedade,
                AntesDeSelecionarContaContabil, AposSelecionarAContaContabilDesconto);

            var formaDePagamentoListaDeSelecao = this.Resolve<ITodasListaDeSelecao<FormaDePagamento>>();

            var formadePagamentoPropriedade = new ListaDeSelecaoParametroFormaDePagamento(nameof(FormaDePagamento.Codigo));
            var formadePagamentoNomePropriedade = new ListaDeSelecaoParametroFormaDePagamento(nameof(FormaDePagamento.Descricao));

            txtPaymentMethod.CriarListaDeSelecaoPara(this, formaDePagamentoListaDeSelecao, formadePagamentoPropriedade, AntesDeSelecionarFormaDePagamento, AposSelecionarAFormaDePagamento);
            txtPayMethodName.CriarListaDeSelecaoPara(this, formaDePagamentoListaDeSelecao, formadePagamentoNomePropriedade, AntesDeSelecionarFormaDePagamento, AposSelecionarAFormaDePagamento);

            var contaBancariaListaDeSelecao = this.Resolve<ITodasListaDeSelecao<ContaBancariaDaEmpresa>>();

            var agenciaBancariaPropriedade = new ListaDeSelecaoParametroContaBancariaDaEmpresa(nameof(ContaBancariaDaEmpresa.NumeroDaAgencia));
            var contaBancariaAgenciaPropriedade = new ListaDeSelecaoParametroContaBancariaDaEmpresa(nameof(ContaBancariaDaEmpresa.NumeroDaConta));

            // Picking either the agency or the account number fills agency, account and bank
            // ledger fields together from one ContaBancariaDaEmpresa record.
            txtAgencia.CriarListaDeSelecaoPara(this , contaBancariaListaDeSelecao, agenciaBancariaPropriedade, AntesDeSelecionarContaBancariaEmpresa, AposSelecionarAContaBancariaEmpresa);
            txtContaBancaria.CriarListaDeSelecaoPara(this, contaBancariaListaDeSelecao, contaBancariaAgenciaPropriedade, AntesDeSelecionarContaBancariaEmpresa, AposSelecionarAContaBancariaEmpresa);

            txtContaContabilBanco.CriarListaDeSelecaoPara(this, contaContabilSboListaDeSelecao, contaContabilPropriedade,
                AntesDeSelecionarContaContabil, AposSelecionarAContaContabilBanco);
            txtContaContabilBancoNome.CriarListaDeSelecaoPara(this, contaContabilSboListaDeSelecao, contaContabilNomePropriedade,
                AntesDeSelecionarContaContabil, AposSelecionarAContaContabilBanco);
        }

        private void AlterarParaModoAtualizacao(object sender, EventArgs e)
        {
            try
            {
                // Add mode stays as it is; any other mode becomes update mode and cmdOK is passed
                // along with the new mode.
                if (FormMode != BoFormMode.fm_ADD_MODE)
                    UpdateFormMode(cmdOK, BoFormMode.fm_UPDATE_MODE);
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AposSelecionarAContaBancariaEmpresa(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> formaArg)
        {
            try
            {
                if (formaArg.ObjetoSelecionado is null)
                    return;

                // The entity is updated at once and the controls are set to match. The ledger name
                // is shown only, because the map stores the name in its own property.
                ContratoBancarioEmpresa.AgenciaBanco = formaArg.ObjetoSelecionado.NumeroDaAgencia;
                ContratoBancarioEmpresa.ContaBanco = formaArg.ObjetoSelecionado.NumeroDaConta;
                ContratoBancarioEmpresa.ContaContabilBanco = formaArg.ObjetoSelecionado.ContaContabil;

                txtAgencia.EditValue = formaArg.ObjetoSelecionado.NumeroDaAgencia;
                txtContaBancaria.EditValue = formaArg.ObjetoSelecionado.NumeroDaConta;
                txtContaContabilBanco.EditValue = formaArg.ObjetoSelecionado.ContaContabil;
                txtContaContabilBancoNome.EditValue = formaArg.ObjetoSelecionado.ContaContabilNome;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AntesDeSelecionarContaBancariaEmpresa(object arg1, ListaDeSelecaoEventArg<ContaBancariaDaEmpresa> formaArg)
        {
            try
            {
                // The account list is filtered by the contract's bank number, so without one there
                // is nothing valid to offer. The catch below sets PararExecucao so the list does
                // not open.
                if (string.IsNullOrEmpty(_contratoBancario.BancoNumero))
                { 
                    throw new Exception("Por favor informe o banco no contrato.");
                }

                // Equality filter: only accounts whose CodigoDoBanco equals the contract's
                // BancoNumero are listed. For example, BancoNumero "001" shows only that bank's
                // accounts.
                var condicao = new CondicaoListaDeSelecao { 
                    Operacao = CondicaoOperacaoEnum.CondicaoOperacaoEnum_IGUALDADE, 
                    Propriedade = nameof(ContaBancariaDaEmpresa.CodigoDoBanco), 
                    ValorDaPropriedade = _contratoBancario.BancoNumero,
                };

                formaArg.CondicaoLista = new List<CondicaoListaDeSelecao> { condicao };
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
                formaArg.PararExecucao = true;
            }
        }

        private void AposSelecionarAFormaDePagamento(object arg1, ListaDeSelecaoEventArg<FormaDePagamento> formaArg)
        {
            try
            {
                if (formaArg.ObjetoSelecionado is null)
                    return;

                ContratoBancarioEmpresa.FormaDePagamentoCodigo = formaArg.ObjetoSelecionado.Codigo;

                txtPaymentMethod.EditValue = formaArg.ObjetoSelecionado.Codigo;
                txtPayMethodName.EditValue = formaArg.ObjetoSelecionado.Descricao;
                
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AntesDeSelecionarFormaDePagamento(object arg1, ListaDeSelecaoEventArg<FormaDePagamento> formaArg)
        {
            try
            {
                // This throwaway FormaDePagamento is never saved. Setting TipoDePagamento to
                // Recebimento lets the code read the matching CodigoDoTipoDePagamento for the
                // filter, so only methods with that type code are listed.
                var formaDePagamentoExtencoes = new FormaDePagamento();
                formaDePagamentoExtencoes.TipoDePagamento = TiposDaFormaDePagamento.Recebimento;

                var pagamentoOutrasFormasCondicao = new CondicaoListaDeSelecao
                {
                    Operacao = CondicaoOperacaoEnum.CondicaoOperacaoEnum_IGUALDADE,
                    Propriedade = nameof(FormaDePagamento.CodigoDoTipoDePagamento),
                    ValorDaPropriedade = formaDePagamentoExtencoes.CodigoDoTipoDePagamento
                };

                // The filter is set before the null check, so it applies even when nothing is
                // selected yet.
                formaArg.CondicaoLista = new List<CondicaoListaDeSelecao> { pagamentoOutrasFormasCondicao };

                if (formaArg.ObjetoSelecionado is null)
                    return;

                if (_empresaSelecioanda is null)
                {
                    // PararExecucao is set before the throw because the catch here only shows the
                    // message and does not stop the lookup itself.
                    formaArg.PararExecucao = true;
                    throw new Exception("Por favor informe uma empresa.");
                }

                // Payment methods are read from the selected company's database, not the current
                // one.
                formaArg.BancoDeDados = _empresaSelecioanda.BancoDeDados;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AposSelecionarAContaContabilBanco(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaArg)
        {
            try
            {
                if (contaArg.ObjetoSelecionado is null)
                    return;

                ContratoBancarioEmpresa.ContaContabilBanco = contaArg.ObjetoSelecionado.Codigo;

                txtContaContabilBanco.EditValue = contaArg.ObjetoSelecionado.Codigo;
                txtContaContabilBancoNome.EditValue = contaArg.ObjetoSelecionado.Nome;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AposSelecionarAContaContabilDesconto(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaArg)
        {
            try
            {
                if (contaArg.ObjetoSelecionado is null)
                    return;

                ContratoBancarioEmpresa.ContaContabilParaDesconto = contaArg.ObjetoSelecionado.Codigo;

                txtAccountDiscount.EditValue = contaArg.ObjetoSelecionado.Codigo;
                txtAccountDiscountName.EditValue = contaArg.ObjetoSelecionado.Nome;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AposSelecionarAContaContabilBaixa(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaArg)
        {
            try
            {
                if (contaArg.ObjetoSelecionado is null)
                    return;

                // The contract's bank ledger account may not double as this company's write-off
                // account unless the contract is set not to post returns. For example, with the
                // contract account "1.1.2" and NaoContabilizarRetorno false, picking "1.1.2"
                // clears both fields and shows the error, and ContaContabilParaBaixa keeps its old
                // value. With NaoContabilizarRetorno true the same pick is accepted.
                if(_contratoBancario.ContaContabil == contaArg.ObjetoSelecionado.Codigo && !_contratoBancario.NaoContabilizarRetorno)
                {
                    txtAccountDown.EditValue = null;
                    txtAccountDownName.EditValue = null;
                    throw new Exception("A conta contábil do banco não pode ser a mesma da conta de baixa para as empresas do contrato.");
                }

                ContratoBancarioEmpresa.ContaContabilParaBaixa = contaArg.ObjetoSelecionado.Codigo;

                txtAccountDown.EditValue = contaArg.ObjetoSelecionado.Codigo;
                txtAccountDownName.EditValue = contaArg.ObjetoSelecionado.Nome;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AntesDeSelecionarContaContabil(object arg1, ListaDeSelecaoEventArg<ContaContabilDoSap> contaArg)
        {
            try
            {
                // When no object is selected yet, the handler returns without touching the args,
                // so neither the company check nor the database switch happens on that call.
                if (contaArg.ObjetoSelecionado is null)
                    return;

                if (_empresaSelecioanda is null)
                { 
                    contaArg.PararExecucao = true;
                    throw new Exception("Por favor informe uma empresa."); 
                }
                
                // Ledger accounts come from the selected company's database, so the same account
                // code can refer to a different account per company.
                contaArg.BancoDeDados = _empresaSelecioanda.BancoDeDados;
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void AposSelecionarAEmpresa(object arg1, ListaDeSelecaoEventArg<EmpresaLocal> empresaArg)
        {
            try
            {
                if (empresaArg.ObjetoSelecionado is null)
                        return;

                // Choosing the contract's own company throws before _empresaSelecioanda changes,
                // so any earlier valid choice stays in place.
                if (_empresaDoContrato.Codigo == empresaArg.ObjetoSelecionado.Codigo) throw new Exception("A Empresa não pode ser a mesma do contrato.");

                _empresaSelecioanda = empresaArg.ObjetoSelecionado;

                // The company code and name are placed only in the controls. They reach the entity
                // when PreencherClasse runs on save.
                txtCompany.EditValue = _empresaSelecioanda.Codigo;
                txtCompanyName.EditValue = _empresaSelecioanda.NomeDaEmpresa;
                // Write-off account, discount account and payment method are cleared because they
                // were picked from the previous company's database. The bank fields are left as
                // they are.
                txtAccountDown.Text = string.Empty;
                txtAccountDownName.Text = string.Empty;
                txtAccountDiscount.Text = string.Empty;
                txtAccountDiscountName.Text = string.Empty;
                txtPaymentMethod.Text = string.Empty;
                txtPayMethodName.Text = string.Empty;
           }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }

        }

        private void PreencherClasse()
        {
            // Copies every mapped control value into the entity, overwriting what the selection
            // handlers assigned with the controls' current values.
            _formularioContratoBancarioEmpresa.PreencherPropriedades(ContratoBancarioEmpresa);
        }

        private void PreencherControles()
        {
            // These two fields are disabled in the designer and are not in the map, so they are
            // display only and never saved.
            txtCompanyContract.EditValue = _empresaDoContrato.Codigo;
            txtCompanyContractName.EditValue = _empresaDoContrato.NomeDaEmpresa;
            
            _formularioContratoBancarioEmpresa.PreencherTela(ContratoBancarioEmpresa);

            // The bank number is loaded through the service only when the contract lacks one.
            // AntesDeSelecionarContaBancariaEmpresa depends on it being filled to open the
            // bank-account list.
            if(string.IsNullOrEmpty(_contratoBancario.BancoNumero))
                _servicoDeContratoBancario.PreencherBanco(_contratoBancario);
        }

        private bool Save()
        {
            // The company code must parse to a positive integer, and the payment method and
            // write-off account must not be empty. The discount account and bank fields are
            // optional. For example, a company code of 0 fails the check.
            if (txtCompany.Text.To<int>() <= 0 || string.IsNullOrEmpty(txtPaymentMethod.Text)
                || string.IsNullOrEmpty(txtAccountDown.Text))
            {
                // Failure is reported by throwing, not by returning false. cmdOK_Click shows the
                // message and leaves the dialog open.
                throw new Exception("Todos os campos são obrigatórios !");
            }

            PreencherClasse();
            return true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Save())
                    return;

                // DialogResult.OK is the caller's signal that ContratoBancarioEmpresa now holds
                // the edited values. Cancel leaves only the changes the handlers already wrote to
                // it.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {
                ShowMessageError(exception);
            }
        }
    }
}
