/*
 * Stores bank-return occurrence records in a LinqToDB table whose name gets an
 * environment-specific prefix in the constructor. DefinirExtrutura maps the entity to that table
 * and keeps the enum and description helper properties out of the mapping. The public methods wrap
 * inherited Repositorio operations, each passing the connection exposed by IBancoDeDadosAddon.
 * Reads filter by the owning return's id, and writes take whole lists converted to arrays. One
 * Remover overload deletes every occurrence of several returns in a single set-based statement.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.RetornosBancarios.RetornosDeCobranca
{
    public class TodosOsRetornoCobrancaOcorrencia : Repositorio<RetornoCobrancaOcorrencia>, ITodosOsRetornoCobrancaOcorrencia
    {
        /// <summary>
        /// Supplies the connection handed to each base-class call; the transaction control goes
        /// only to the base constructor.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        /// <summary>
        /// Holds the bare table name only until the constructor replaces it with the prefixed form;
        /// readonly still allows that reassignment inside the constructor.
        /// </summary>
        private readonly string _nomeDaTabela = "ReturnBankOcurrence";

        public TodosOsRetornoCobrancaOcorrencia(IControleDeTransacao controleDeTransacao,
                                                IBancoDeDadosAddon bancoDeDadosAddon,
                                                ITipoDeAmbiente tipoDeAmbiente)
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;

            // Because the prefix comes from the environment, the same repository points at a
            // different physical table per environment. DefinirExtrutura reads this field, so the
            // mapping uses whatever name the field holds when it runs.
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }

        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
            // The Ignore calls keep the enum and description properties out of what LinqToDB
            // selects and writes. Codigo is marked identity, so the database assigns it on insert.
            // Every other property is paired explicitly with its column name, and these column
            // names are what the table must contain.
            fluentMappingBuilder.Entity<RetornoCobrancaOcorrencia>()
                                .HasTableName(_nomeDaTabela)

                                .Ignore(p => p.StatusEnum)
                                .Ignore(p => p.ModalidadeEnum)
                                .Ignore(p => p.ModalidadeDescricao)
                                .Ignore(p => p.ModalidadeAnteriorDescricao)
                                .Ignore(p => p.TipoDeDocumentoDescricao)
                                .Ignore(p => p.EmpresaDescricao)
                                .Ignore(p => p.SituacaoDescricao)
                                .Ignore(p => p.StatusDescricao)

                                .Property(p => p.Codigo).HasColumnName("ID").IsPrimaryKey().IsIdentity()

                                .Property(p => p.Status).HasColumnName("Status")
                                .Property(p => p.Situacao).HasColumnName("Situation")
                                .Property(p => p.RetornoId).HasColumnName("ReturnOfBank")
                                .Property(p => p.OcorrenciaCodigo).HasColumnName("OccurrenceCode")
                                .Property(p => p.DataOcorrencia).HasColumnName("OccurrenceDate")
                                .Property(p => p.DataCredito).HasColumnName("CreditDate")
                                .Property(p => p.Banco).HasColumnName("Bank")
                                .Property(p => p.Agencia).HasColumnName("Branch")
                                .Property(p => p.BoletoId).HasColumnName("BillOfExchange")
                                .Property(p => p.Pago).HasColumnName("Payment")
                                .Property(p => p.Convenio).HasColumnName("TransferorCode")
                                .Property(p => p.Carteira).HasColumnName("BankPurse")
                                .Property(p => p.ContaBancaria).HasColumnName("AccountAccounting")
                                .Property(p => p.NossoNumero).HasColumnName("OurNumber")
                                .Property(p => p.NumeroControle).HasColumnName("ControlNumber")
                                .Property(p => p.Documento).HasColumnName("DocumentNumber")
                                .Property(p => p.ValorCredito).HasColumnName("ValueCredit")
                                .Property(p => p.Desconto).HasColumnName("ValueDiscount")
                                .Property(p => p.Juros).HasColumnName("ValueInterest")
                                .Property(p => p.Multa).HasColumnName("ValueFine")
                                .Property(p => p.OutrasTaxas).HasColumnName("OtherIncreases")
                                .Property(p => p.ValorPago).HasColumnName("ValuePaid")
                                .Property(p => p.BaixaEmCartorio).HasColumnName("LowInRegistry")
                                .Property(p => p.TaxaBancaria).HasColumnName("CollectionRate")
                                .Property(p => p.ValorDeLancamento).HasColumnName("ValueRelease")
                                .Property(p => p.JurosDoDesconto).HasColumnName("ValueTax")
                                .Property(p => p.IofDoDesconto).HasColumnName("ValueIOF")
                                .Property(p => p.Identificado).HasColumnName("Identified")
                                .Property(p => p.Manual).HasColumnName("Manual")
                                .Property(p => p.ModalidadeId).HasColumnName("ModeId")
                                .Property(p => p.ModalidadeAnterior).HasColumnName("ModeIdPrev")
                                .Property(p => p.TipoDeCobranca).HasColumnName("TypeCollect")
                                .Property(p => p.TipoDeCobrancaAnterior).HasColumnName("TypeCollectPrev")
                                .Property(p => p.ParcelaFechada).HasColumnName("InstallmentClosed")
                                .Property(p => p.GeraCreditoParaCliente).HasColumnName("CreateCreditCustomer")
                                .Property(p => p.GeraAdiantamentoParaCliente).HasColumnName("CreateAdvanceCostumer")
                                .Property(p => p.UsarDataCreditoParaBaixa).HasColumnName("UseCreditDateForPay")
                                .Property(p => p.NaoProcessarOcorrenciaSemPagamento).HasColumnName("NotDownloadBoeWithoutPayment")
                                .Property(p => p.ValorBoletoDivergenteRetorno).HasColumnName("ValueOfBoeDiffOfReturn")
                                .Property(p => p.CodigoContaReceber).HasColumnName("PayDocEntry")
                                .Property(p => p.ParcelasAgrupadas).HasColumnName("IsInstGrouped")
                                .Property(p => p.Divergencia).HasColumnName("Divergence")
                                .Property(p => p.TipoDeDocumento).HasColumnName("DocType")
                                .Property(p => p.DocumentoId).HasColumnName("DocEntry")
                                .Property(p => p.SerialNf).HasColumnName("Document")
                                .Property(p => p.ParcelaId).HasColumnName("InstallmentId")
                                .Property(p => p.EmpresaId).HasColumnName("CompanyId")
                                .Property(p => p.ParceiroCodigo).HasColumnName("CardCode")
                                .Property(p => p.ParceiroNome).HasColumnName("CardName")
                                .Property(p => p.Processado).HasColumnName("IsProcessed")
                                .Property(p => p.OcorrenciaDescricao).HasColumnName("Description")
                                .Property(p => p.CodigoAdiantamento).HasColumnName("AdvanceDocEntry")
                                .Property(p => p.Uf).HasColumnName("Uf");
        }

        /// <summary>
        /// Returns the occurrences of one bank return by matching RetornoId, which is stored in the
        /// ReturnOfBank column. The predicate goes to the inherited ObterPor, which runs it on the
        /// addon connection.
        /// </summary>
        public List<RetornoCobrancaOcorrencia> ObterPor(int retornoId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.RetornoId == retornoId);
        }

        /// <summary>
        /// Inserts the whole list through the inherited IncluirBook. ToArray builds the array that
        /// the base method takes, and a null list throws ArgumentNullException there before any
        /// database call.
        /// </summary>
        public void Incluir(List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, ocorrencias.ToArray());
        }

        /// <summary>
        /// Hands the list, as an array, to the inherited Atualizar overload that also takes a
        /// connection. The extra first argument is what makes overload resolution pick that base
        /// method instead of recursing into this one.
        /// </summary>
        public void Atualizar(List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, ocorrencias.ToArray());
        }

        /// <summary>
        /// Deletes the given entity instances through the inherited Remover. Unlike the
        /// List&lt;int&gt; overload below, it works on records the caller already holds rather than
        /// on return ids.
        /// </summary>
        public void Remover(List<RetornoCobrancaOcorrencia> ocorrencias)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, ocorrencias.ToArray());
        }

        public void Remover(List<int> retornosIds)
        {
            ExecutarComBancoETabela<RetornoCobrancaOcorrencia>(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                // Contains on the captured list becomes a SQL IN filter, and Delete runs the
                // statement right away instead of returning a deferred query.
                tabela
                    .Where(s => retornosIds.Contains(s.RetornoId))
                    .Delete();
                // The callback has to return a value, and nothing is needed from the delete, so it
                // returns null and leaves the db argument unused.
                return null;
            });
        }
    }
}
