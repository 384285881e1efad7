/*
 * Creates, reads, updates and cancels vendor payments in SAP Business One through the SAPbobsCOM
 * DI API. Each operation runs inside a transaction created by `_controleDeTransacao.Crie()`. A
 * single payment is read with raw SQL against OVPM, and a list of payments through the base
 * repository's Linq2Db table. Inclusion adds the payment from XML, reads back its key and document
 * number, commits, and then sets a cash flow item on the payment's journal entry in a separate
 * transaction. Updates copy the remarks of the linked journal entry into the payment before
 * merging the changes as XML.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using SAPbobsCOM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasPagar
{

    /// <summary>
    /// `Executar` and `ObterTabela` come from the `Repositorio` base. Every write goes through the
    /// DI API, not through Linq2Db.
    /// </summary>
    public class TodosOsContaPagarDoSap : Repositorio<Dominio.Sbo.ContasPagar.ContaPagar>, ITodosOsContaPagarDoSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITiposDeConexaoComBancoDeDados _tiposDeConexaoComBancoDeDados;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly ConversaoContasAPagarEmXml _conversaoContasAPagarEmXml;
        /// <summary>
        /// The DI API returns 0 from `Add`, `Update` and `Cancel` on success. The same constant is
        /// also the lower bound that `ItemDeFormulario` must exceed.
        /// </summary>
        private const int NumeroZero = 0;

        public TodosOsContaPagarDoSap(
            IEmpresaDoSapConectada empresaDoSapConectada,
            IControleDeTransacao controleDeTransacao,
            IUsuarioConectado usuarioConectado,
            ITiposDeConexaoComBancoDeDados tiposDeConexaoComBancoDeDados,
            ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
            ConversaoContasAPagarEmXml conversaoContasAPagarEmXml) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _controleDeTransacao = controleDeTransacao;
            _usuarioConectado = usuarioConectado;
            _tiposDeConexaoComBancoDeDados = tiposDeConexaoComBancoDeDados;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _conversaoContasAPagarEmXml = conversaoContasAPagarEmXml;
        }

        /// <summary>
        /// Adds no fluent mapping for `ContaPagar`.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// `empresaLocal` is not used here. The query always targets the database of the company
        /// returned by the transaction. It returns null when no OVPM row has that `DocEntry`.
        /// </summary>
        public ContaPagar ObterPor(int contaPagarId, EmpresaLocal empresaLocal = null)
        {
            ContaPagar contaPagarRetornar = default;

            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var company = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                // On HANA the name stays quoted and the table becomes `"DB"."OVPM"`
                // (schema.table). Otherwise the extra dot gives `"DB".."OVPM"`, a
                // database-qualified name with the default schema, plus a `with(nolock)` hint that
                // HANA would not accept.
                var databaseName = $"\"{company.CompanyDB}\"";
                var tableWithNoLock = " ";

                if (!_tiposDeConexaoComBancoDeDados.IsHana())
                {
                    databaseName += ".";
                    tableWithNoLock = " with(nolock) ";
                }



                // Each column alias matches a `ContaPagar` property name so that `SqlExecute` can
                // fill the object. `CashAcct` feeds both `ContaContabil` and
                // `ContaContabilDinheiro`. `contaPagarId` is an int, so only digits reach the
                // WHERE clause.
                var SQl = "SELECT " +
                   "\"DocEntry\" as \"NumeroInterno\", " +
                            "\"DocNum\" as \"NumeroDocumento\", " +
                            "\"ObjType\" as \"TipoDocumento\", " +
                            "\"TransId\" as \"TransacaoId\", " +
                            "\"DocDate\" as \"DataDoDocumento\", " +
                            "\"DocDueDate\" as \"DataDeVencimento\", " +
                            "\"TaxDate\" as \"DataDeLancamento\", " +
                            "\"CardCode\" as \"CodigoDoParceiro\", " +
                            "\"CardName\" as \"NomeDoParceiro\", " +
                            "\"CashSum\" as \"ValorPagamentoDinheiro\", " +
                            "\"DocTotal\" as \"ValorTotal\", " +
                            "\"BPLId\" as \"CodigoDaFilial\", " +
                            "\"CashAcct\" as \"ContaContabil\" ," +
                            "\"AtcEntry\" as \"AnexoId\", " +
                            "\"CashAcct\" as \"ContaContabilDinheiro\" " +
                            ",\"JrnlMemo\" " +
                            " as \"ObervacoesDoDiario\"" +
                            $"FROM {databaseName}.\"OVPM\" {tableWithNoLock} " +
                            $"Where \"DocEntry\" = {contaPagarId}";

                contaPagarRetornar = company.SqlExecute<ContaPagar>(SQl).FirstOrDefault();

                // When the company handed back by the transaction points to a database other than
                // the connected one, its open transaction is rolled back. `Complete` is not called
                // in this method.
                if (company.CompanyDB != _empresaDoSapConectada.CompanyDb)
                {
                    company.EndTransaction(BoWfTransOpt.wf_RollBack);
                }
            }


            return contaPagarRetornar;
        }

        public List<ContaPagar> ObterPor(List<int> contaPagarIds, EmpresaLocal empresaLocal = null)
        {
            // Uses the local company's database when one is given, otherwise the connected
            // company's. The id list becomes an IN filter on `NumeroInterno`.
            var bancoDeDados = empresaLocal?.BancoDeDados ?? _empresaDoSapConectada.CompanyDb;

            return Executar(bancoDeDados, (db) =>
            {
                var query = ObterTabela(db).Where(x => contaPagarIds.Contains(x.NumeroInterno));

                return query.ToList();
            });
        }

        public void Incluir(ContaPagar contaPagar, EmpresaLocal empresaLocal = null)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                // `IncluirContaAPagar` throws when `Add` fails, so reaching the next line means
                // the payment exists. `GetNewObjectKey` returns the new `DocEntry` as a string.
                var company = IncluirContaAPagar(contaPagar, transacao, _empresaDoSapConectada);
                var codigoInterno = company.GetNewObjectKey();

                // The new object key is the internal number; the document number is read from the
                // payment loaded by that key.
                var pagamentoIncluido = (Payments)company.GetBusinessObject(BoObjectTypes.oVendorPayments);
                contaPagar.NumeroInterno = codigoInterno.To<int>();
                // If the reload by key fails, the document number falls back to the internal
                // number. For example, key "57" gives 57 for both values.
                contaPagar.NumeroDocumento = pagamentoIncluido.GetByKey(contaPagar.NumeroInterno)
                    ? pagamentoIncluido.DocNum
                    : contaPagar.NumeroInterno;

                // The payment is committed before the journal entry is touched. A failure in the
                // cash flow step therefore does not undo the payment.
                transacao.Complete();
            }


            // Runs after the commit because it reads the payment back with `ObterPor`, which opens
            // its own transaction.
            AtualizarItemFormularioLcmCasoNecessario(contaPagar,empresaLocal);
        }

        /// <summary>
        /// Reloads the saved payment to get its `TransacaoId`, opens that journal entry, and
        /// assigns `contaPagar.ItemDeFormulario` as the cash flow line item. A missing payment, a
        /// missing journal entry or a non-positive item ends quietly without changes.
        /// </summary>
        private void AtualizarItemFormularioLcmCasoNecessario(ContaPagar contaPagar, EmpresaLocal empresaLocal)
        {
            var contaPagarFeita = ObterPor(contaPagar.NumeroInterno, empresaLocal);

            if (contaPagarFeita == null)
                return;
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var company = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var journalEntry = (JournalEntries)company.GetBusinessObject(BoObjectTypes.oJournalEntries);

                if (journalEntry.GetByKey(contaPagarFeita.TransacaoId) == false)
                {
                    controleDeTransacao.Complete();
                    return;
                }

               var itemFormLcm = contaPagar.ItemDeFormulario;

                if (itemFormLcm <= NumeroZero)
                {
                    controleDeTransacao.Complete();
                    return;
                }

                journalEntry.Lines.SetCurrentLine(0);
                journalEntry.Lines.PrimaryFormItems.CashFlowLineItemID = itemFormLcm;
                journalEntry.Lines.PrimaryFormItems.JDTLineId = journalEntry.Lines.Line_ID;

                if (journalEntry.Update().Equals(NumeroZero) == true)
                {
                    controleDeTransacao.Complete();
                    return;
                }

                // The message follows the same "code-description" format as inclusion. It is
                // stored on `contaPagar` before throwing so callers can read it.
                var mensagemErroSap = "{0}-{1}".Fmt(contaPagar.CodigoDoErro, company.GetLastErrorDescription());
                contaPagar.MensagemExcessao = mensagemErroSap;

                throw new Exception(mensagemErroSap);
            }
        }

        /// <summary>
        /// Returns the company so the caller can read the new object key from it. On failure, the
        /// error code and message are written to `contaPagar` and an exception is thrown.
        /// </summary>
        private SAPbobsCOM.ICompany IncluirContaAPagar(
            ContaPagar contaPagar,
            IControleDeTransacao transacao,
            IEmpresaDoSapConectada empresaDoSapConectada
        )
        {
            var sap = transacao.Company<SAPbobsCOM.ICompany>(empresaDoSapConectada, _usuarioConectado);
            var payments = (Payments)sap.GetBusinessObject(BoObjectTypes.oVendorPayments);
            var xmlConversao = _conversaoContasAPagarEmXml.ObterXml(contaPagar);

            // Fills the payments object from the XML produced for `contaPagar`. The 0 is the index
            // passed to `ReadXml`.
            payments.Browser.ReadXml(xmlConversao, 0);

            if (payments.Add() == NumeroZero)
                return sap;

            contaPagar.CodigoDoErro = sap.GetLastErrorCode();

            var mensagemErroSap = "{0}-{1}".Fmt(contaPagar.CodigoDoErro, sap.GetLastErrorDescription());
            contaPagar.MensagemExcessao = mensagemErroSap;

            throw new Exception(mensagemErroSap);
        }

        public void Atualizar(ContaPagar contaPagar, EmpresaLocal empresaLocal = null)
        {
          // The journal entry is fetched before this method's transaction opens. Its `Historico`
          // later replaces the payment's journal remarks.
          var lancamento = _todosOsLancamentoContabilDoSap.ObterPor(contaPagar.TransacaoId,true,null);

            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var sap = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);
                var payments = (Payments)sap.GetBusinessObject(BoObjectTypes.oVendorPayments);
                ContaPagar contaFeita;

                if (payments.GetByKey(contaPagar.NumeroInterno))
                {
                    // `contaFeita` holds the current `DocEntry` and `JournalRemarks` from SAP. The
                    // converter receives it together with the changed `contaPagar` to build the
                    // update XML.
                    contaFeita = ConverPagamentoEmSboContaAPagar(payments);
                    contaPagar.ObervacoesDoDiario = lancamento.Historico;
                }
                else
                {
                    // Rolls back explicitly before reporting a payment that is missing in SAP.
                    controleDeTransacao.RollBack();

                    throw new Exception($"Documento {contaPagar.NumeroInterno} não encontrado no Sap!");
                }

                var xmlConversao = _conversaoContasAPagarEmXml.ObterXml(contaPagar, contaFeita);
                payments.Browser.ReadXml(xmlConversao, 0);

                // Any nonzero result rolls back and throws with the SAP error code and
                // description.
                if (payments.Update() != 0)
                {
                    controleDeTransacao.RollBack();
                    throw new Exception("{0} - {1}".Fmt(sap.GetLastErrorCode(), sap.GetLastErrorDescription()));
                }

                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Copies only `DocEntry` and `JournalRemarks`; every other property is left at its
        /// default.
        /// </summary>
        private ContaPagar ConverPagamentoEmSboContaAPagar(Payments payments)
        {
            var contaPagar = new ContaPagar()
            {
                NumeroInterno = payments.DocEntry,
                ObervacoesDoDiario = payments.JournalRemarks
            };
            return contaPagar;
        }

        /// <summary>
        /// A payment that is not found is ignored: the method returns without `Complete` and
        /// without error. A nonzero `Cancel` result throws with the code, the description, and a
        /// process label on a new line.
        /// </summary>
        public void Cancelar(ContaPagar contaPagar, EmpresaLocal empresaLocal = null)
        {
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                var sap = controleDeTransacao.Company<SAPbobsCOM.ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var payments = (Payments)sap.GetBusinessObject(BoObjectTypes.oVendorPayments);


                if (payments == null)
                    throw new Exception("Não foi possivel criar o objeto para o contas a Pagar");

                if (payments.GetByKey(contaPagar.NumeroInterno) == false)
                    return;

                if (payments.Cancel() != NumeroZero)
                    throw new Exception(
                        "{0} - {1}\n{2}"
                            .Fmt(sap.GetLastErrorCode(), sap.GetLastErrorDescription(), "Processo: Cancelamento de Contas a Pagar"));

                controleDeTransacao.Complete();
            }
        }
    }
}
