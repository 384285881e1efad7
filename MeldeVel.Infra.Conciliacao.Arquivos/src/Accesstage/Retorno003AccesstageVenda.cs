/*
 * Reads layout 003 sales files. CrieEngineDeGeracaoDoArquivo builds a FileHelpers engine that asks
 * CustomRecordSelector for each line's record type (header, sale detail or trailer) and parses the
 * line into that class. ConvertaListaDeRegistrosEmTransacaoCartao then fills the inherited
 * ConciliacaoDeCartao object: file-level data first, because every sale copies the Operadora set
 * there, and then one Venda transaction per record 05 line, each with a single instalment. The
 * trailer is accepted by the engine, but no value from it reaches the result.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    /// <summary>
    /// Reader for layout 003 sales files: turns record 05 lines into sale transactions under the
    /// file header data.
    /// </summary>
    public class Retorno003AccesstageVenda : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        public Retorno003AccesstageVenda()
        {
            // This layout object supplies the code and description shown in the selector's error
            // message, and the layout code, operator code and conciliation type that
            // ObtemHeaderDaConciliacao and each sale copy.
            LayoutDeConciliacaoDeCartao = new LayoutAccesstage003Venda();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector may only return one of these three types. The header class is the sales
            // one, which differs from the payment reader's header, while the trailer class is
            // shared with it.
            return new MultiRecordEngine(CustomRecordSelector,
                typeof(AccRegistro00HeaderDoArquivoVenda),
                typeof(AccRegistro05DetalheDaVenda),
                typeof(AccRegistro99TrailerDoArquivo)
            );
        }

        /// <summary>
        /// Picks the record type for each line: header first, then detail, then trailer. A line
        /// that matches none throws and stops the whole file, naming the layout in the message.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type? typeL1;
            // Because && short-circuits, only lines starting with "00" reach the Substring call,
            // so a short detail or trailer line never throws there. A "00" line without "003" at
            // positions 61 to 63 fails here and in the next two checks, so it ends in the layout
            // exception.
            if (ValidaHeaders(recordString, out typeL1)) return typeL1!;

            Type? typeL2;
            // Any line starting with "05" is taken as a sale detail, whatever the rest of the line
            // holds.
            if (ValidaDetalhes(recordString, out typeL2)) return typeL2!;

            Type? typeL3;
            if (ValidaTrailer(recordString, out typeL3)) return typeL3!;

            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        private bool ValidaHeaders(string recordString, out Type? typeL1)
        {
            if (SeFor00HeaderDoArquivo(recordString))
            {
                typeL1 = typeof(AccRegistro00HeaderDoArquivoVenda);
                return true;
            }


            typeL1 = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type? typeL2)
        {
            if (SeFor05DetalheDaVenda(recordString))
            {
                typeL2 = typeof(AccRegistro05DetalheDaVenda);
                return true;
            }

            typeL2 = null;
            return false;
        }

        private bool ValidaTrailer(string recordString, out Type? typeL3)
        {
            if (SeFor99TrailerDoArquivo(recordString))
            {
                typeL3 = typeof(AccRegistro99TrailerDoArquivo);
                return true;
            }

            typeL3 = null;
            return false;
        }

        /// <summary>
        /// A header must start with "00" and carry "003" at positions 61 to 63. A line shorter than
        /// 64 characters throws ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeFor00HeaderDoArquivo(string recordString) => recordString.StartsWith("00") && recordString.Substring(61, 3).Equals("003");
        /// <summary>
        /// Matching is by prefix only. For example, "05" followed by any characters selects
        /// AccRegistro05DetalheDaVenda, whatever the line's length.
        /// </summary>
        private static bool SeFor05DetalheDaVenda(string recordString) => recordString.StartsWith("05");
        private static bool SeFor99TrailerDoArquivo(string recordString) => recordString.StartsWith("99");

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The list is cleared first so that a reused instance does not mix transactions from
            // an earlier file.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            // The header runs first because every transaction copies the Operadora set there.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Sales are the only transactions this layout produces. Where keeps the array order,
            // so the transactions follow the order of the lines in the file.
            ObterTransacao05DetalheDeVenda(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacao05DetalheDeVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The exact GetType comparison picks only AccRegistro05DetalheDaVenda instances, so
            // the header and trailer records in the same array are skipped.
            var transacoesVenda =
                listaDeRegistrosDoArquivoDeRetorno
                    .Where(x => x.GetType() == typeof(AccRegistro05DetalheDaVenda))
                    .Cast<AccRegistro05DetalheDaVenda>()
                    .ToList();

            foreach (var transacaoCredito in transacoesVenda)
            {
                var transacao = ObterDetalheDaTransacaoDeVenda(transacaoCredito);
                // Parcelas is replaced by a one-element list built from the same line, so the
                // transaction and its instalment carry the same net value and date.
                transacao.Parcelas = ObterParcelaDaVenda(transacaoCredito);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// A sale has no real credit date, so the expected payment date fills the credit,
        /// processing and due dates. Unlike payment files, TipoDeConciliacao comes from the layout
        /// here.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaTransacaoDeVenda(AccRegistro05DetalheDaVenda transacao)
        {
            // The discount percentage is the fee over the gross value times 100. For example, a
            // fee of 2.50 on a gross value of 100.00 gives 2.5. NumeroDoLote is converted to int
            // for NumeroRvRo but copied as is into ResumoId and TransacaoId. TipoDeTransacao is
            // always "01", and the authorization number fills both NumeroCv and NumeroAutorizacao.
            // Both net-instalment fields get this line's net value.
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao,
                TipoDeOperacao = TipoDeOperacao.Venda,
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = transacao.Produto,
                NumeroRvRo = Convert.ToInt32(transacao.NumeroDoLote),
                DataRvRo = transacao.DataDaVenda,
                AgenciaCredito = transacao.AgenciaCredito,
                BancoCredito = transacao.BancoCredito,
                ContaCredito = transacao.ContaCorrenteCredito,
                DataDebitoCredito = transacao.DataPrevisaoDePagamento,
                DataTransacaoCv = transacao.DataDaVenda,
                NumeroCv = transacao.NumeroDaAutorizacao,
                NumeroDocNsu = transacao.NumeroNsu,
                DataProcessamento = transacao.DataPrevisaoDePagamento,
                ValorVenda = transacao.ValorBruto,
                ValorTaxaDeDesconto = transacao.ValorTaxaAdministracao,
                ValorLiquido = transacao.ValorLiquido,
                PercentualTaxaDeDesconto = (transacao.ValorTaxaAdministracao / transacao.ValorBruto) * 100,
                DataVencimento = transacao.DataPrevisaoDePagamento,
                StatusTransacao = transacao.StatusDaTransacao,
                NumeroAutorizacao = transacao.NumeroDaAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = transacao.Produto,
                NumeroFilial = transacao.NumeroDoEstabelecimento,
                TipoDeCaptura = string.Empty,
                TipoDeTransacao = 1.ToString("00"),
                NumeroDaParacelaRv = transacao.NumeroDaParcela,
                HoraDaTransacaoCv = string.Empty,
                NumeroDoTerminalCv = string.Empty,
                NumeroDeParcelas = Convert.ToInt32(transacao.PlanoParcela),
                ResumoId = transacao.NumeroDoLote,
                TransacaoId = transacao.NumeroDoLote,
                ValorLiquidoParcela1 = transacao.ValorLiquido,
                ValorLiquidoDemaisParcelas = transacao.ValorLiquido,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
            };

            return transacaoDeCartao;
        }

        /// <summary>
        /// Returns one instalment, the one this line describes, due on the expected payment date.
        /// </summary>
        private List<TransacaoDeCartaoParcela> ObterParcelaDaVenda(AccRegistro05DetalheDaVenda transacao)
        {
            var listaDeParcelas = new List<TransacaoDeCartaoParcela>();
            var parcela = new TransacaoDeCartaoParcela
            {
                ValorParcela = transacao.ValorLiquido,
                DataVencimento = transacao.DataPrevisaoDePagamento,
                NumeroAutorizacao = transacao.NumeroDaAutorizacao,
                NumeroCartao = transacao.NumeroDoCartao,
                NumeroParcela = transacao.NumeroDaParcela,
                StatusCredito = transacao.StatusDaTransacao,
            };
            listaDeParcelas.Add(parcela);
            return listaDeParcelas;
        }

        /// <summary>
        /// Fills the file-level data from the layout and from the first header record. If there is
        /// no header, DataEHoraDoArquivo is left unchanged.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // These four values come from the layout and the reader, not from the file, so they
            // are set even when the file has no header record.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            // Only the first header is read, and any later header line is ignored. When there is
            // none, FirstOrDefault gives null and the cast keeps it null, which the following
            // check handles.
            var headerDoArquivo =
                (AccRegistro00HeaderDoArquivoVenda)listaDeRegistrosDoArquivoDeRetorno
                    .FirstOrDefault(x => x.GetType() == typeof(AccRegistro00HeaderDoArquivoVenda));

            if (headerDoArquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerDoArquivo.DataDoArquivo;

            // Every file of this layout is processed as conciliation by date, whatever the header
            // holds.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.ConciliacaoPorData;
        }
    }
}
