/*
 * Reads, adds and cancels SAP Business One incoming payments through the SAPbobsCOM DI API. Each
 * public operation opens a transaction from the transaction control and gets from it an ICompany
 * for the connected company and user. Reading runs raw SQL against ORCT, with the schema syntax
 * and lock hint chosen by whether the connection is HANA. Adding turns the domain object into XML,
 * loads it into a Payments object and adds it, tolerating SAP budget warnings when a general
 * parameter allows. When the ICompany's database differs from the connected company's, its SAP
 * transaction is committed here before the outer transaction completes.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using SAPbobsCOM;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasRecebers
{
    public class TodosOsContasAReceberDoSap : ITodosOsContasAReceberDoSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly ConversaoDeContasAReceberEmXml _conversaoDeContasAReceberEmXml;
        /// <summary>
        /// Loaded once in the constructor and may be null; ValidaMensagemOrcamento treats null as
        /// "do not ignore budget warnings".
        /// </summary>
        private readonly Dominio.ParametroGerais.ParametroGeral _parametroGeral;

        public TodosOsContasAReceberDoSap(
            IEmpresaDoSapConectada empresaDoSapConectada,
            IControleDeTransacao controleDeTransacao,
            IUsuarioConectado usuarioConectado,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados,
            ConversaoDeContasAReceberEmXml conversaoDeContasAReceberEmXml,
            Dominio.ParametroGerais.ITodosOsParametrosGerais todosOsParametrosGerais
            )
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _controleDeTransacao = controleDeTransacao;
            _usuarioConectado = usuarioConectado;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _conversaoDeContasAReceberEmXml = conversaoDeContasAReceberEmXml;
            // Parameters are read only here, so later changes are not seen by this instance.
            _parametroGeral = todosOsParametrosGerais.Obter();
        }

        /// <summary>
        /// Returns null when no ORCT row has the given DocEntry.
        /// </summary>
        public ContaReceber ObterPor(int docEntry, EmpresaLocal empresaLocal = null)
        {
            ContaReceber contaReceber;
            using (var transacao = _controleDeTransacao.Crie())
            {
                var company = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
                // For a database named ABC, HANA gives "ABC"."ORCT" with no hint; other servers
                // get "ABC".."ORCT" with(nolock), the empty middle part of the three-part name
                // meaning the default schema.
                var schema = $"\"{company.CompanyDB}\"";
                var nolock = " ";
                if (!_tiposDeConexaoComBancoDeDados.IsHana())
                {
                    schema += ".";
                    nolock = " with(nolock) ";
                }

                // Columns are aliased to ContaReceber property names, and DocEntry feeds both
                // NumeroInterno and DocNumero; docEntry is an int, so only a number can be
                // interpolated.
                var sql = $@"SELECT ""DocEntry"" as ""NumeroInterno"", ""DocEntry"" as ""DocNumero"", ""ObjType"" as ""TipoDocumento"", ""TransId"" as ""TransacaoId"", ""DocDate"" as ""DataDocumento"", ""DocDueDate"" as ""DataVencimento"", ""TaxDate"" as ""DataLancamento"", ""CardCode"" as ""ParceiroCodigo"", ""CardName"" as ""ParceiroNome"", ""CashSum"" as ""ValorPago"", ""DocTotal"" as ""ValorTotal"", ""BPLId"" as ""FilialCodigo"", ""CashAcct"" as ""ContaContabil"" FROM {schema}.""ORCT"" {nolock} " + $@"Where ""DocEntry"" = {docEntry} ";

                contaReceber = company
                .SqlExecute<ContaReceber>(sql)
                .FirstOrDefault();

                // A different company database has its SAP transaction committed here, but the
                // outer transaction is never marked complete in this method.
                if (company.CompanyDB != _empresaDoSapConectada.CompanyDb)
                {
                    company.EndTransaction(BoWfTransOpt.wf_Commit);
                }
            }
            return contaReceber;
        }

        public void Incluir(ContaReceber contaReceber, EmpresaLocal empresaLocal = null)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var company = IncluirContasaReceber(contaReceber, transacao, _empresaDoSapConectada, contaReceber.CartoesCredito);
                FinalizarTransasaoCompanySeNecessario(company);
                // Reached only when IncluirContasaReceber does not throw, so any add failure other
                // than a tolerated budget warning leaves the transaction uncompleted.
                transacao.Complete();
            }
        }

        private ICompany IncluirContasaReceber(ContaReceber contaReceber, IControleDeTransacao transacao, IEmpresaDoSapConectada empresaDoSapConectada, System.Collections.Generic.List<ContaReceberCartao> cartaosDeCredito)
        {
            var company = transacao.Company<ICompany>(empresaDoSapConectada, _usuarioConectado);

            // Grouping by CartaoId loads each card's credit card object once; cartaosDeCredito
            // must not be null.
            var contasContabeis = cartaosDeCredito
                .GroupBy(x => x.CartaoId)
                .ToDictionary(d=>d.Key, x => {
                    CreditCards cards = (CreditCards)company.GetBusinessObject(BoObjectTypes.oCreditCards);
                    cards.GetByKey(x.Key);
                    return cards.GLAccount;
                });

            // Lines are numbered from 0 in list order, so three cards get 0, 1 and 2, and two
            // lines sharing a CartaoId get the same GL account.
            var linhaId = 0;
            foreach (var cartaoDeCredito in cartaosDeCredito)
            {
                cartaoDeCredito.LinhaId = linhaId;
                cartaoDeCredito.CreditAcct = contasContabeis[cartaoDeCredito.CartaoId];
                linhaId++;
            }

            var contasaRecebers = (Payments)company.GetBusinessObject(BoObjectTypes.oIncomingPayments);
            // Runs after the card lines have been numbered and given accounts.
            var xml = _conversaoDeContasAReceberEmXml.ObterXml(contaReceber, null);
            contasaRecebers.Browser.ReadXml(xml, 0);

            var retornoDaInclusao = contasaRecebers.Add();

            // Read right after Add, before any other call on the company.
            var strUltimaMensagem = company.GetLastErrorDescription();
            switch (retornoDaInclusao)
            {

                case 0:
                    // The new key is returned as a string and converted to int for both document
                    // numbers.
                    var docNum = company.GetNewObjectKey();
                    contaReceber.DocNumero = docNum.To<int>();
                    contaReceber.NumeroInterno = docNum.To<int>();
                    break;
                // A -10 result counts as success when the text is a budget warning and the
                // parameter allows it: the numbers are zeroed and the message is stored without
                // throwing, and CodigoDoErro keeps its earlier value.
                case -10 when ValidaMensagemOrcamento(strUltimaMensagem):
                    contaReceber.DocNumero = 0;
                    contaReceber.NumeroInterno = 0;
                    // A non-empty MensagemExcessao is used as a format string, with {0} the error
                    // code and {1} the SAP description.
                    var mensagemExcecao = !string.IsNullOrEmpty(contaReceber.MensagemExcessao) ?
                        contaReceber.MensagemExcessao.Fmt(contaReceber.CodigoDoErro, strUltimaMensagem) :
                        "{0}-{1}".Fmt(contaReceber.CodigoDoErro, strUltimaMensagem);
                    contaReceber.MensagemExcessao = mensagemExcecao;
                    break;

                // Any other result, including -10 without a tolerated budget text, records the
                // code and message and throws.
                default:
                    contaReceber.CodigoDoErro = retornoDaInclusao;
                    var mensagemExcecaoDefault = !string.IsNullOrEmpty(contaReceber.MensagemExcessao) ?
                        contaReceber.MensagemExcessao.Fmt(contaReceber.CodigoDoErro, strUltimaMensagem) :
                        "{0}-{1}".Fmt(contaReceber.CodigoDoErro, strUltimaMensagem);
                    contaReceber.MensagemExcessao = mensagemExcecaoDefault;
                    throw new System.Exception(mensagemExcecaoDefault);

            }

            return company;
        }

        /// <summary>
        /// Returns true only when the parameter is enabled and the message contains one of the
        /// eight Portuguese or English budget phrases.
        /// </summary>
        public bool ValidaMensagemOrcamento(string mensagemUltimaErro)
        {
            if (_parametroGeral == null || !_parametroGeral.IgnorarAvisoDeOrcamentoDoSap)
                return false;

            var orcamentoAnuall = "O valor excede o orçamento anual para a conta";
            var amountExceeds = "Amount exceeds annual budget for account";
            var orcamentoMensal = "O valor excede o orçamento mensal para a conta";
            var AmountExceedsMonthly = "Amount exceeds monthly budget for account";
            var ProximaMensal = "Prestes a exceder o orçamento mensal para a conta";
            var proximoAcima = "About to exceed the monthly budget for the account";
            var proxmaAnual = "Prestes a exceder o orçamento anual para a conta";
            var anAbbortExceed = "About to exceed the annual budget for the account";

            // The negated chain of seven "does not contain" checks is true if any of those seven
            // phrases is present, and the last phrase is added with OR.
            return !(!mensagemUltimaErro.Contains(orcamentoAnuall) && !mensagemUltimaErro.Contains(amountExceeds) &&
                    !mensagemUltimaErro.Contains(orcamentoMensal) && !mensagemUltimaErro.Contains(AmountExceedsMonthly) &&
                    !mensagemUltimaErro.Contains(ProximaMensal) && !mensagemUltimaErro.Contains(proximoAcima) &&
                    !mensagemUltimaErro.Contains(proxmaAnual)) || mensagemUltimaErro.Contains(anAbbortExceed);
        }

        public void Cancelar(ContaReceber contaReceber, Dominio.CobrancaBancaria.Empresa.EmpresaLocal empresaLocal = null)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                var company = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var contasaRecebers = (Payments)company.GetBusinessObject(BoObjectTypes.oIncomingPayments);
                if (contasaRecebers == null) throw new System.Exception("Não foi possivel criar o objeto para o contas a Recber");

                // A missing document returns without error and without completing the transaction.
                if (!contasaRecebers.GetByKey(contaReceber.DocNumero)) return;
                // A non-zero Cancel result throws with SAP's last error code and description plus
                // a process label.
                if (contasaRecebers.Cancel() != 0) throw new System.Exception("{0} - {1}\n{2}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription(), "Processo: Cancelamento de Contas a Receber"));

                FinalizarTransasaoCompanySeNecessario(company);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Commits only when the ICompany belongs to a database other than the connected company's
        /// and a transaction is open; otherwise it does nothing.
        /// </summary>
        private void FinalizarTransasaoCompanySeNecessario(ICompany company)
        {
            if (company.CompanyDB == _empresaDoSapConectada.CompanyDb) return;

            if (company.InTransaction)
                company.EndTransaction(BoWfTransOpt.wf_Commit);
        }
    }
}
