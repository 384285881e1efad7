/*
 * Reads a payment return file into a ContaCorrente. The engine built here gives every line to
 * RecordSelector, which picks the header, detail or trailer record type from the first column. The
 * parsed records are then split by exact type: the header fills the account and payer data, each
 * detail becomes one payment, and the trailer adds one more payment that carries only its total
 * value. CrieListaDeRegistros throws NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBS2.Pag_Csv.Registros;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBS2.Pag_Csv
{
    public class RetornoBancoBs2PagCsv : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoBs2PagCsv()
        {
            LayoutBancario = new BancoBs2PagCsvLayout();
        }

        /// <summary>
        /// Lists the three record types the engine may build; RecordSelector must return one of
        /// these for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBs2PagCsvHeader),
                typeof(BancoBs2PagCsvDetalhe1),
                typeof(BancoBs2PagCsvTrailer)
            );
        }

        /// <summary>
        /// The tests run in order header, detail, trailer. "H;x;218;..." is a header, but
        /// "H;x;999;..." fails all three tests and throws. A line such as "H" alone has no third
        /// column, so it throws IndexOutOfRangeException instead of the layout message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var headers)) return headers;
            if (ValidaDetalhes(recordString, out var detalhes)) return detalhes;
            if (ValidaTraillers(recordString, out var tralilers)) return tralilers;

            throw new Exception(
                $"Layout não identificado ou não suportado pelo sistema\n"
                + $"Não foi possível identificar o registro do arquivo para a linha " +
                $"[{recordString}]");
        }

        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBs2PagCsvHeader);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalherDoArquivo(recordString))
            {
                type1 = typeof(BancoBs2PagCsvDetalhe1);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool ValidaTraillers(string recordString, out Type recordSelector1)
        {
            if (SeForTraillerDoArquivo(recordString))
            {
                recordSelector1 = typeof(BancoBs2PagCsvTrailer);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The && skips the third-column lookup for lines that do not start with "H".
            return recordString.Split(';')[0] == "H" &&
                   recordString.Split(';')[2] == "218";
        }

        private static bool SeForDetalherDoArquivo(string recordString)
        {
            return recordString.Split(';')[0] == "D";
        }

        private static bool SeForTraillerDoArquivo(string recordString)
        {
            return recordString.Split(';')[0] == "T";
        }

        /// <summary>
        /// Payments are added in file order, with details first, so the trailer entry, when
        /// present, is always last in ListaDePagamentos.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            var csvHeaderDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            var csvTrailerDoArquivo = BuscaTrailerDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(csvHeaderDoArquivo, contaCorrente);
            PreencheDetalhes(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreencheTrailer(csvTrailerDoArquivo, contaCorrente);

            return contaCorrente;
        }

        private static void PreencheHeader(BancoBs2PagCsvHeader csvHeaderDoArquivo, ContaCorrente contaCorrente)
        {
            // Null when the file has no header line. The account and payer fields are then left as
            // the new ContaCorrente set them.
            if (csvHeaderDoArquivo == null) return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = csvHeaderDoArquivo.CodigoBancario;
            contaCorrente.Sacado.Nome = csvHeaderDoArquivo.NomeRemetente;
            contaCorrente.Sacado.CnpjCpf = csvHeaderDoArquivo.IdRemetente;
            contaCorrente.DataEHoraDaRemessa = csvHeaderDoArquivo.DataDeCriacao;
        }

        private static void PreencheDetalhes(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var retornoDeDetalhes = BuscaDetalhe(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var retornoDeDetalhe in retornoDeDetalhes)
            {
                PreencheDetalhe(retornoDeDetalhe, contaCorrente);
            }
        }

        private static void PreencheDetalhe(BancoBs2PagCsvDetalhe1 retornoDeDetalhe, ContaCorrente contaCorrente)
        {
            if (retornoDeDetalhe == null) return;

            // IdBeneficiario fills both Cedente.CnpjCpf and SeuNumero. The single return code
            // becomes a one-item occurrence list.
            contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                Cedente = new Bancos.EntidadeBancaria
                {
                    CnpjCpf = retornoDeDetalhe.IdBeneficiario
                },
                ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente
                {
                    NumeroDaConta = retornoDeDetalhe.NumeroContaCredito,
                    NumeroDaAgencia = retornoDeDetalhe.AgenciaCredito,
                    CodigoDoBanco = retornoDeDetalhe.CodigoBanco
                },
                SeuNumero = retornoDeDetalhe.IdBeneficiario,
                DataDePagamento = retornoDeDetalhe.DataDeOperacao,
                ValorDoDocumento = retornoDeDetalhe.ValorPagamento,
                NomeDoFavorecido = retornoDeDetalhe.NomeBeneficiario,
                FinalidadeDocTedTransferenciaPorBanco = retornoDeDetalhe.CodigoFinalidade,
                OcorrenciasDeRetorno = new List<string>
                {
                    retornoDeDetalhe.CodigoRetorno
                },
            });
        }

        private static void PreencheTrailer(
            BancoBs2PagCsvTrailer retornoDoArquivo,
            ContaCorrente contaCorrente)
        {
            if (retornoDoArquivo == null) return;

            // The trailer becomes its own payment entry with only ValorDoDocumento set. For
            // example, three detail lines plus a trailer give four entries, and the fourth holds
            // the file total.
            contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                ValorDoDocumento = retornoDoArquivo.ValorPagamento,
            });
        }

        /// <summary>
        /// Matches on the exact runtime type. No header gives null, and two or more make
        /// SingleOrDefault throw InvalidOperationException.
        /// </summary>
        private static BancoBs2PagCsvHeader BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoBs2PagCsvHeader))
                .Cast<BancoBs2PagCsvHeader>()
                .SingleOrDefault();

        /// <summary>
        /// ToList reads the records once into a list, and an empty list adds no payments.
        /// </summary>
        private static IEnumerable<BancoBs2PagCsvDetalhe1> BuscaDetalhe(object[] listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoBs2PagCsvDetalhe1))
                .Cast<BancoBs2PagCsvDetalhe1>()
                .ToList();

        /// <summary>
        /// Same rule as the header search: none gives null, more than one throws.
        /// </summary>
        private static BancoBs2PagCsvTrailer BuscaTrailerDoArquivo(
            object[] listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoBs2PagCsvTrailer))
                .Cast<BancoBs2PagCsvTrailer>()
                .SingleOrDefault();

        /// <summary>
        /// Building records for output is not supported here, so any call throws.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }
    }
}
