/*
 * Builds the bank's CSV payment remittance as a FileHelpers record list: one header, one detail
 * line per TED CIP or TED STR payment of the current account, then a trailer. CrieListaDeRegistros
 * sets that order; the header goes into the list first and AdicioneDetalhe fills in its totals
 * afterwards through the same object, while AdicioneTrailer recounts and resums the detail objects
 * already in the list. Account and payment data come from ContaCorrente of the base class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBS2.Pag_Csv.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBS2.Pag_Csv
{
    public class RemessaBancoBs2PagCsv : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Every detail line carries this debit branch; no branch value is read from ContaCorrente.
        /// </summary>
        private const string AgenciaDeDebito = "0001";

        public RemessaBancoBs2PagCsv()
        {
            LayoutBancario = new BancoBs2PagCsvLayout();
        }

        /// <summary>
        /// The list built by CrieListaDeRegistros holds only instances of these three record types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                               typeof(BancoBs2PagCsvHeader),
                               typeof(BancoBs2PagCsvDetalhe1),
                               typeof(BancoBs2PagCsvTrailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            BancoBs2PagCsvHeader? csvHeader = ObterRegistroHeader();

            // Added before any detail so it is written first; its totals are assigned later on
            // this same object.
            listaDeRegistros.Add(csvHeader);

            AdicioneDetalhe(listaDeRegistros, csvHeader);
            // Must run after AdicioneDetalhe, because the trailer counts the detail objects
            // already present in the list.
            AdicioneTrailer(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// Example: two TedCip payments of 10.00 and 5.00 and one TedStr payment of 2.50 give
        /// details numbered 1 to 3, and the header gets 3 payments totalling 17.50.
        /// </summary>
        private void AdicioneDetalhe(List<object> listaDeRegistros, BancoBs2PagCsvHeader csvHeader)
        {
            var transacoesDesseRegistro = new[]
            {
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
            };

            var transacoesDePagamentoDaListagem = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);

            var numeroSequencial = 0;
            var valorDoPagamento = 0.00m;

            // With no TED payments the header totals are never assigned, and the trailer then
            // reports zero payments and a zero sum.
            if (!transacoesDePagamentoDaListagem.Any()) return;

            // GroupBy keeps groups in the order their first member appears, so details come out
            // grouped by modality and payment type rather than in list order.
            var agrupamentoPorModalidade = transacoesDePagamentoDaListagem.GroupBy(c => new
            {
                c.ModalidadeDePagamento,
                c.TipoDePagamento
            }).ToList();

            foreach (var grupo in agrupamentoPorModalidade)
            {
                var transacoes = grupo.ToList();

                foreach (var transacao in transacoes)
                {
                    // The counter runs across all groups and starts at 1; the same number is
                    // written at both ends of the detail line.
                    numeroSequencial++;

                    var detalhe = ObterRegistroDetalhe(numeroSequencial, transacao);

                    listaDeRegistros.Add(detalhe);

                    // The header total adds ValorDoDocumento, as the detail line and the
                    // trailer do.
                    valorDoPagamento += transacao.ValorDoDocumento;
                }
            }

            csvHeader.ValorTotalDoPagamento = valorDoPagamento;
            csvHeader.NumeroTotalDePagamentos = numeroSequencial;
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            // Exact type comparison, so the header and any other record type are left out.
            var detalhes = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoBs2PagCsvDetalhe1))
                .Cast<BancoBs2PagCsvDetalhe1>()
                .ToList();

            // Matches the header total, since each detail's ValorPagamento is its transaction's
            // ValorDoDocumento.
            var valorPagamento = detalhes.Sum(x => x.ValorPagamento);
            var numeroDePagamentos = detalhes.Count();

            var trailer = ObterRegistroTrailer();

            trailer.NumeroDePagamentos = numeroDePagamentos;
            trailer.ValorPagamento = valorPagamento;

            listaDeRegistros.Add(trailer);
        }

        private BancoBs2PagCsvHeader ObterRegistroHeader()
        {
            // The counter is local and incremented once, so the header's sequence number is always
            // 1.
            var numeroSequencial = 0;
            numeroSequencial++;

            var registro0 = new BancoBs2PagCsvHeader
            {
                IdentificacaoDeLinha = "H",
                IdArquivo = "1",
                CodigoBancario = "218",
                DataDeCriacao = ContaCorrente.DataEHoraDaRemessa,
                NumeroSequencial = numeroSequencial,
                IdRemetente = ContaCorrente.Sacado.CnpjCpf?.RemovaSimbolos(),
                NomeRemetente = ContaCorrente.Sacado.Nome.RemovaAcentos().RemovaSimbolos()
            };
            return registro0;
        }

        /// <summary>
        /// Maps one payment to a detail line. PadLeft only widens, so a credit branch "123" becomes
        /// "0123" while a five-digit value stays unchanged.
        /// </summary>
        private BancoBs2PagCsvDetalhe1 ObterRegistroDetalhe(int sequencial, TransacaoDePagamento transacaoDePagamento) =>
            new()
            {
                IdentificacaoDeLinha = "D",
                NumeroInicioDetalhe = sequencial,
                DataDeOperacao = transacaoDePagamento.DataDePagamento,
                CodigoAgenciaDebito = AgenciaDeDebito,
                NumeroContaDebito = ContaCorrente.NumeroDaConta.NumeroDaConta,
                ValorPagamento = transacaoDePagamento.ValorDoDocumento,
                CodigoBanco = transacaoDePagamento.ContaFavorecido.CodigoDoBanco,
                AgenciaCredito = transacaoDePagamento.ContaFavorecido.NumeroDaAgencia.PadLeft(4, '0'),
                NumeroContaCredito = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                IdBeneficiario = ObterInscricaoDoFavorecido(transacaoDePagamento),
                NomeBeneficiario = transacaoDePagamento.NomeDoFavorecido.RemovaAcentos().RemovaSimbolos(),
                CodigoFinalidade = transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco,
                NumeroFinalDetalhe = sequencial,
                TipoConta = ObterTiposDeConta(transacaoDePagamento.ContaFavorecido.TipoConta)
            };

        private BancoBs2PagCsvTrailer ObterRegistroTrailer()
        {
            var registro0 = new BancoBs2PagCsvTrailer
            {
                IdentificacaoDeLinha = "T",
                DataDeCriacao = ContaCorrente.DataEHoraDaRemessa
            };
            return registro0;
        }
        /// <summary>
        /// Keeps ContaCorrente.ListaDePagamentos order and drops every modality not in the given
        /// array.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro) =>
                        ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();

        /// <summary>
        /// A third-party beneficiary is identified by InscricaoTerceiro, otherwise by the Cedente's
        /// CnpjCpf; either stays null when its source is null.
        /// </summary>
        private static string ObterInscricaoDoFavorecido(TransacaoDePagamento transacaoDePagamento) =>
                        !transacaoDePagamento.BeneficiarioTerceiro
                           ? transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos()
                           : transacaoDePagamento.InscricaoTerceiro?.RemovaSimbolos();

        /// <summary>
        /// Savings maps to PP and payment account to PG; checking and any other value fall back to
        /// CC.
        /// </summary>
        private string ObterTiposDeConta(TipoContaBancariaEnum enumTipoDeConta)
        {
            switch (enumTipoDeConta)
            {
                case TipoContaBancariaEnum.ContaPoupanca:
                    return "PP";
                case TipoContaBancariaEnum.ContaPagamento:
                    return "PG";
                case TipoContaBancariaEnum.ContaCorrente:
                    return "CC";
                default:
                    return "CC";
            }
        }
    }
}
