/*
 * Reads and writes credit-bureau remittance lines, building them from two sources: the lines
 * stored with a batch, and the bureau records (ArquivosAdministracaoDeCredito) joined to their
 * slips. The three private query builders return IQueryable sources. The public ObterPor overloads
 * narrow those sources and materialize them inside Executar, so the joins and filters are
 * evaluated by the database. A batch read picks its source by movement type, while the
 * filter-based read always starts from the bureau records and ANDs the caller's filters through
 * MontaExpressaoDeFiltro. Inserts go in bulk through IncluirBook, and each delete runs as a single
 * statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.AdministracoesDeCredito;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito
{
    public partial class TodasAsAdminCreditoRemessaLinha : Repositorio<AdminCreditoRemessaLinha>, ITodasAsAdminCreditoRemessaLinha
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        public TodasAsAdminCreditoRemessaLinha(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }

        public void Incluir(List<AdminCreditoRemessaLinha> remessaBoletos)
        {
            // The whole list goes to IncluirBook in one call, as an array.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, remessaBoletos.ToArray());
        }

        public List<AdminCreditoRemessaLinha> ObterPor(int remessaId, int tipoMovimentoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                // A cession movement (EnumTipoDeMovimentoGenerico.Cessao) reads the batch's stored
                // lines as they are. Any other movement reads them with the bureau status taken
                // from the matching record, so the same batch can show different
                // AdminCreditoStatus values depending on tipoMovimentoId.
                var borderos = tipoMovimentoId == ((int)EnumTipoDeMovimentoGenerico.Cessao) ? ObterQueryArquivosAdministracaoDeCreditoParaRemessaConciliacao(db) : ObterQueryArquivosAdministracaoDeCreditoParaRemessa(db);
                // The batch filter is added after the source is chosen, so both sources are
                // narrowed by RemessaId in the query itself.
                return borderos.Where(c => c.RemessaId == remessaId).ToList();
            });
        }

        public List<AdminCreditoRemessaLinha> ObterPor(List<string> documentosIds, int tipoMovimentoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var linhas = ObterTabela<AdminCreditoRemessaLinha>(db);

                // Reads the stored lines directly, with no join: a line matches when its
                // DocumentoId is in the list and its MovimentoId equals tipoMovimentoId exactly.
                return linhas.Where(x => documentosIds.Contains(x.DocumentoId) && x.MovimentoId == tipoMovimentoId).ToList();
            });
        }

        public void Remover(int remessaId)
        {
            // Deletes every stored line of the batch in one call; the bureau records table is not
            // touched.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.RemessaId == remessaId);
        }

        public void Remover(List<int> codigoArquivo)
        {
            ExecutarComBancoETabela<AdminCreditoRemessaLinha>(_bancoDeDadosAddon.BancoDeDados, (db, table) =>
            {
                // Deletes by line Codigo straight in the database without loading rows; the null
                // return only satisfies the helper's result type.
                table.Where(p => codigoArquivo.Contains(p.Codigo)).Delete();
                return null;
            });
        }

        /// <summary>
        /// Folds the filters' expressions into one predicate joined with AND, skipping any filter
        /// that returns null. For filters A, B and C where B returns null, the result is A AND C.
        /// With no filters, or only null ones, it returns null, which ObterPor reads as no
        /// condition.
        /// </summary>
        private Expression<Func<AdminCreditoRemessaLinha, bool>> MontaExpressaoDeFiltro(IFiltraAdminCreditoRemessaLinha[] filtros)
        {
            Expression<Func<AdminCreditoRemessaLinha, bool>> expressao = null;

            foreach (var filtro in filtros)
            {
                var novaExpressao = filtro.ObterExpressaoParaFiltro();

                if (novaExpressao != null)
                    expressao = expressao != null ? expressao.CombinarComAClausulaAnd(novaExpressao) : novaExpressao;
            }

            return expressao;
        }

        public List<AdminCreditoRemessaLinha> ObterPor(IFiltraAdminCreditoRemessaLinha[] filtros, List<int> boletosIdsNotIn = null)
        {
            var expressao = MontaExpressaoDeFiltro(filtros);

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                // This read uses the bureau-record source for every filter set, never the stored
                // batch lines.
                var borderos = ObterQueryArquivosAdministracaoDeCredito(db);
                // A null list skips the exclusion. An empty list keeps every row, since Contains
                // is then false for all BoletoIds. For example, [10, 11] drops the lines of slips
                // 10 and 11.
                if (boletosIdsNotIn != null) borderos = borderos.Where(l => !boletosIdsNotIn.Contains(l.BoletoId));

                // Without a combined predicate, every joined row is returned.
                return expressao == null ? borderos.ToList() : borderos.Where(expressao).ToList();
            });
        }

        /// <summary>
        /// The slips' bureau records (ArquivosAdministracaoDeCredito) as remittance lines, with what
        /// only the slip holds (its current status, payment means and payment date); a record
        /// whose slip is gone is dropped. The balance is left at 0: callers fill it from the
        /// documents.
        /// </summary>
        private IQueryable<AdminCreditoRemessaLinha> ObterQueryArquivosAdministracaoDeCredito(DataConnection db)
        {
            return from arquivo in ObterTabela<ArquivosAdministracaoDeCredito>(db)
                   join boleto in ObterTabela<BoletoDeCobranca>(db) on arquivo.BoletoId equals boleto.Codigo
                   select new AdminCreditoRemessaLinha
                   {
                       BoletoId = arquivo.BoletoId,
                       RemessaId = arquivo.RemessaId,
                       BoletoStatus = boleto.Status,
                       AdminCreditoStatus = arquivo.AdminCreditoStatus ?? 0,
                       ValorBoleto = arquivo.ValorBoleto,
                       ValorParcela = arquivo.ValorDaParcela,
                       NossoNumero = arquivo.NossoNumero,
                       DataDocumento = arquivo.DataDocumento,
                       BoletoVencimento = arquivo.BoletoVencimento,
                       EmpresaId = arquivo.EmpresaId,
                       TipoDeDocumentoId = arquivo.TipoDocumentoId,
                       DocumentoId = arquivo.DocumentoId,
                       ParcelaId = arquivo.ParcelaId,
                       ParceiroCodigo = arquivo.ParceiroCodigo,
                       ParceiroNome = arquivo.ParceiroNome,
                       DataPagamento = boleto.DataDoPagamento ?? arquivo.DataDeposito,
                       CotasAReceberId = arquivo.ContasAReceberId,
                       MeioDePagamento = boleto.MeioDePagamento,
                       OperacaoId = arquivo.OperacaoId ?? 0,
                       MovimentoId = arquivo.TipoMovimentoId ?? 0,
                       NaoIdentificado = arquivo.NaoIdentificado,
                       SerialDaNf = arquivo.SerialDaNf,
                       InscricaoSacado = arquivo.InscricaoSacado,
                       ReservadoSerasa1 = arquivo.ReservadoSerasa1,
                       ReservadoSerasa2 = arquivo.ReservadoSerasa2,
                       ReservadoSerasa3 = arquivo.ReservadoSerasa3,
                   };
        }

        /// <summary>
        /// The lines a batch stored, each with the bureau status its slip's record holds now for
        /// that batch (the returns move it on); a line with no record keeps its own.
        /// </summary>
        private IQueryable<AdminCreditoRemessaLinha> ObterQueryArquivosAdministracaoDeCreditoParaRemessa(DataConnection db)
        {
            // Left join on the pair BoletoId and RemessaId: a record of the same slip in another
            // batch does not match, so each line takes the status of its own batch.
            return from linha in ObterTabela(db)
                   join arquivoDaRemessa in ObterTabela<ArquivosAdministracaoDeCredito>(db)
                       on new { linha.BoletoId, linha.RemessaId } equals new { arquivoDaRemessa.BoletoId, arquivoDaRemessa.RemessaId } into arquivos
                   from arquivo in arquivos.DefaultIfEmpty()
                   select new AdminCreditoRemessaLinha
                   {
                       Codigo = linha.Codigo,
                       BoletoId = linha.BoletoId,
                       RemessaId = linha.RemessaId,
                       BoletoStatus = linha.BoletoStatus,
                       AdminCreditoStatus = arquivo.AdminCreditoStatus ?? linha.AdminCreditoStatus,
                       ValorBoleto = linha.ValorBoleto,
                       ValorParcela = linha.ValorParcela,
                       NossoNumero = linha.NossoNumero,
                       DataDocumento = linha.DataDocumento,
                       BoletoVencimento = linha.BoletoVencimento,
                       EmpresaId = linha.EmpresaId,
                       TipoDeDocumentoId = linha.TipoDeDocumentoId,
                       DocumentoId = linha.DocumentoId,
                       ParcelaId = linha.ParcelaId,
                       ParceiroCodigo = linha.ParceiroCodigo,
                       ParceiroNome = linha.ParceiroNome,
                       DataPagamento = linha.DataPagamento,
                       CotasAReceberId = linha.CotasAReceberId,
                       MeioDePagamento = linha.MeioDePagamento,
                       OperacaoId = linha.OperacaoId,
                       MovimentoId = linha.MovimentoId,
                       NaoIdentificado = linha.NaoIdentificado,
                       SerialDaNf = linha.SerialDaNf,
                       InscricaoSacado = linha.InscricaoSacado,
                       ReservadoSerasa1 = linha.ReservadoSerasa1,
                       ReservadoSerasa2 = linha.ReservadoSerasa2,
                       ReservadoSerasa3 = linha.ReservadoSerasa3,
                       SaldoDaParcela = linha.SaldoDaParcela,
                   };
        }

        /// <summary>
        /// A cession batch's lines are read as stored, with the statuses the batch gave them.
        /// </summary>
        private IQueryable<AdminCreditoRemessaLinha> ObterQueryArquivosAdministracaoDeCreditoParaRemessaConciliacao(DataConnection db)
        {
            // Returns the table query itself; the caller's Where clause narrows it in SQL.
            return ObterTabela(db);
        }

        public List<AdminCreditoRemessaLinha> ObterPor(List<string> numerosSerial)
        {
            // Matches stored lines whose SerialDaNf is in the list, with no join to the bureau
            // records or slips.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, l => numerosSerial.Contains(l.SerialDaNf));
        }
    }
}
