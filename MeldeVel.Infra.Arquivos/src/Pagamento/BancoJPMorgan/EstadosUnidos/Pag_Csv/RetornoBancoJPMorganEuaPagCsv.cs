/*
 * Reads a returned comma-delimited payment file back into a ContaCorrente. RecordSelector picks
 * each line's record type from its first column. ConvertaListaDeRegistrosEmContaCorrente then
 * takes the parsed objects and copies the header's file date. It turns each detail into a payment
 * entry marked with occurrence 00 and appends one more entry that carries only the trailer's
 * total. Header, details and trailer are found by exact type, so their place in the file does not
 * matter, but more than one header or trailer makes SingleOrDefault throw. Generating a file
 * through this class is not supported.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv
{
    public class RetornoBancoJPMorganEuaPagCsv : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoJPMorganEuaPagCsv()
        {
            LayoutBancario = new BancoJPMorganEuaPagCsvLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine
            (
                new RecordTypeSelector(RecordSelector),
                typeof(BancoJPMorganEuaPagCsvHeader),
                typeof(BancoJPMorganEuaPagCsvDetalhe),
                typeof(BancoJPMorganEuaPagCsvTrailer)
            );
        }

        /// <summary>
        /// The checks run in header, detail, trailer order; a line whose first column is none of
        /// HEADER, P or TRAILER throws with the line text, and the whole read stops.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeader(recordString, out var tipoHeader)) return tipoHeader;
            if (ValidaDetalhes(recordString, out var tipoHeader1)) return tipoHeader1;
            if (ValidaTrailer(recordString, out var tipoHeader2)) return tipoHeader2;

            throw new Exception
            (
                "Layout não identificado ou não suportado pelo sistema" +
                $"\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]"
            );
        }

        private static bool ValidaHeader(string recordString, out Type type)
        {
            if (SeForHeader(recordString))
            {
                type = typeof(BancoJPMorganEuaPagCsvHeader);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe(recordString))
            {
                type1 = typeof(BancoJPMorganEuaPagCsvDetalhe);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool ValidaTrailer(string recordString, out Type type2)
        {
            if (SeForTrailer(recordString))
            {
                type2 = typeof(BancoJPMorganEuaPagCsvTrailer);
                return true;
            }

            type2 = null;
            return false;
        }

        /// <summary>
        /// These literals repeat those in TipoIdentificacaoLinhaJPMorganEua, so a change to a
        /// marker there needs the same change here. Split takes the text up to the first comma, and
        /// a line with no comma is compared whole.
        /// </summary>
        private static bool SeForHeader(string recordString) => recordString.Split(',')[0] == "HEADER";
        private static bool SeForDetalhe(string recordString) => recordString.Split(',')[0] == "P";
        private static bool SeForTrailer(string recordString) => recordString.Split(',')[0] == "TRAILER";

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(Object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            // Each lookup returns null when its record is missing, and the Preenche methods then
            // skip that record instead of failing.
            BancoJPMorganEuaPagCsvHeader header = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            BancoJPMorganEuaPagCsvTrailer trailer = BuscaTrailerDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            
            PreencheHeader(header, contaCorrente);

            PreencheDetalhes(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            // This runs after the details, so the trailer entry lands after every payment entry.
            // With details of 10 and 5 and a trailer total of 15, three entries are added, the
            // last with ValorDoDocumento 15.
            PreencheTrailer(trailer, contaCorrente);

            return contaCorrente;
        }

        private static void PreencheHeader(BancoJPMorganEuaPagCsvHeader header, ContaCorrente contaCorrente)
        {
            if (header == null) return;

            DateTime dataDoArquivo = header.DataArquivo;
            contaCorrente.DataEHoraDaRemessa = dataDoArquivo;
            // The bank code is fixed here instead of read from the file, and each detail's
            // ContaFavorecido gets the same value.
            contaCorrente.NumeroDaConta.CodigoDoBanco = "363";
        }

        private static void PreencheDetalhes(Object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            IEnumerable<BancoJPMorganEuaPagCsvDetalhe> detalhes = BuscaDetalhe(listaDeRegistrosDoArquivoDeRetorno);
            foreach (BancoJPMorganEuaPagCsvDetalhe retornoDeDetalhe in detalhes)
            {
                PreencheDetalhe(retornoDeDetalhe, contaCorrente);
            }
        }

        private static void PreencheDetalhe(BancoJPMorganEuaPagCsvDetalhe retornoDeDetalhe, ContaCorrente contaCorrente)
        {
            if (retornoDeDetalhe == null) return;

            // Only name, reference, date and value are taken from the row. Referencias fills both
            // SeuNumero and AutenticacaoDoPagamento, NomeBeneficiario fills both Cedente.Nome and
            // NomeDoFavorecido, and ValorTransacao fills both the document value and the paid
            // value. Every entry gets the fixed occurrence list holding 00, whatever the row
            // contains.
            contaCorrente.ListaDePagamentos.Add(new()
            {
                Cedente = new()
                {
                    Nome = retornoDeDetalhe.NomeBeneficiario
                },
                ContaFavorecido = new()
                {
                    CodigoDoBanco = "363"
                },
                SeuNumero = retornoDeDetalhe.Referencias,
                DataDePagamento = retornoDeDetalhe.DataTransacao,
                ValorDoDocumento = retornoDeDetalhe.ValorTransacao.To<decimal>(),
                NomeDoFavorecido = retornoDeDetalhe.NomeBeneficiario,
                AutenticacaoDoPagamento = retornoDeDetalhe.Referencias,
                OcorrenciasDeRetorno = new List<string> { "00" },
                ValorDoPagamento = retornoDeDetalhe.ValorTransacao.To<decimal>()
            });
        }

        private static void PreencheTrailer(BancoJPMorganEuaPagCsvTrailer trailer, ContaCorrente contaCorrente)
        {
            if (trailer == null) return;

            contaCorrente.ListaDePagamentos.Add(new()
            {
                ValorDoDocumento = trailer.ValorTotalDasTransacoes.To<decimal>()
            });
        }

        private static BancoJPMorganEuaPagCsvHeader BuscaHeaderDoArquivo(Object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The match compares the exact type through GetType, so an object of a subclass of the
            // header would not be found.
            return listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoJPMorganEuaPagCsvHeader))
                .Cast<BancoJPMorganEuaPagCsvHeader>()
                .SingleOrDefault();
        }

        private static IEnumerable<BancoJPMorganEuaPagCsvDetalhe> BuscaDetalhe(Object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // ToList keeps the file order and evaluates the filter once, before PreencheDetalhes
            // loops over it.
            return listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoJPMorganEuaPagCsvDetalhe))
                .Cast<BancoJPMorganEuaPagCsvDetalhe>()
                .ToList();
        }

        private static BancoJPMorganEuaPagCsvTrailer BuscaTrailerDoArquivo(Object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoJPMorganEuaPagCsvTrailer))
                .Cast<BancoJPMorganEuaPagCsvTrailer>()
                .SingleOrDefault();
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This class only reads files; asking it for records to write ends in this exception.
            throw new NotSupportedException("Leitor de retorno não gera lista de registros.");
        }
    }
}
