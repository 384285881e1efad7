/*
 * Reads the payment return CSV back into a ContaCorrente. The engine asks RecordSelector for each
 * line's type, and it looks only at the first comma-separated field: "H" yields the header class,
 * "D" the detail class, and anything else throws and stops the read.
 * ConvertaListaDeRegistrosEmContaCorrente then takes the single header for the send date and turns
 * each detail, in file order, into a TransacaoDePagamento appended to ListaDePagamentos. Writing a
 * file is not supported by this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.Pag_Csv.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.Pag_Csv
{
    public class RetornoBancoJPMorganPagCsv : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoJPMorganPagCsv()
        {
            LayoutBancario = new BancoJPMorganPagCsvLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                         typeof(BancoJPMorganPagCsvHeader),
                                         typeof(BancoJPMorganPagCsvDetalhe));

        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // The header test runs before the detail test. Each test compares the whole first
            // field, so a line such as "HX,..." matches neither and reaches the exception.
            if (ValidaHeaders(recordString, out Type type)) return type;

            if (ValidaDetalhes(recordString, out Type type1)) return type1;

            throw new Exception($"Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoJPMorganPagCsvHeader);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalheDoArquivo(recordString))
            {
                type1 = typeof(BancoJPMorganPagCsvDetalhe);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Split is not quote-aware, but only the first field is compared, so commas inside
            // later quoted fields do not affect the result.
            return recordString.Split(',')[0] == "H";
        }

        private static bool SeForDetalheDoArquivo(string recordString)
        {
            return recordString.Split(',')[0] == "D";
        }

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            // SingleOrDefault returns null when the file has no header and throws
            // InvalidOperationException when it has more than one.
            var retornoEncabecado = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(retornoEncabecado, contaCorrente);

            PreencheDetalhes(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        private static void PreencheHeader(BancoJPMorganPagCsvHeader header, ContaCorrente contaCorrente)
        {
            // A missing header leaves the account's date and bank code unset, while the details
            // are still read.
            if (header == null) return;

            // Only the send date is parsed here; HorarioDeEnvio is not read.
            var dataDeEnvio = header.DataDeEnvio.ConverteStringParaData("yyyyMMdd");

            contaCorrente.DataEHoraDaRemessa = dataDeEnvio;
            contaCorrente.NumeroDaConta.CodigoDoBanco = "376";
        }

        private static void PreencheDetalhes(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var retornosDeDetalhe = BuscaDetalhe(listaDeRegistrosDoArquivoDeRetorno);

            foreach (var retornoDeDetalhe in retornosDeDetalhe)
            {
                PreencheDetalhe(retornoDeDetalhe, contaCorrente);
            }
        }

        private static void PreencheDetalhe(BancoJPMorganPagCsvDetalhe retornoDeDetalhe, ContaCorrente contaCorrente)
        {
            if (retornoDeDetalhe == null) return;

            // The dot is replaced with a comma before To<decimal>, so "1234.56" is converted from
            // "1234,56". The same value fills both ValorDoDocumento and ValorDoPagamento.
            var valor = retornoDeDetalhe.ValorDaFatura.Replace(".", ",").To<decimal>();
            // Each detail yields one payment. Ref1 becomes both SeuNumero and
            // AutenticacaoDoPagamento, DataFatura becomes the payment date, and the single
            // ocorrência "00" is attached to every payment.
            contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                                                {
                                                    Cedente = new EntidadeBancaria
                                                              {
                                                                  CnpjCpf = retornoDeDetalhe.ReferenciaFornecedor.RemovaSimbolos().RemovaEspacos(),
                                                                  Nome = retornoDeDetalhe.NomeDeFornecedor
                                                              },
                                                    ContaFavorecido = new IdentificacaoDaContaCorrente
                                                                      {
                                                                          CodigoDoBanco = "376"
                                                                      },
                                                    SeuNumero = retornoDeDetalhe.Ref1,
                                                    DataDePagamento = retornoDeDetalhe.DataFatura,
                                                    DataDeVencimento = retornoDeDetalhe.DataDeVencimento,
                                                    ValorDoDocumento = valor,
                                                    NomeDoFavorecido = retornoDeDetalhe.NomeDeFornecedor,
                                                    AutenticacaoDoPagamento = retornoDeDetalhe.Ref1,
                                                    OcorrenciasDeRetorno = new List<string>
                                                                           {
                                                                               "00"
                                                                           },
                                                    ValorDoPagamento = valor,
                                                });
            // Every detail overwrites Sacado, so after the loop it holds the supplier of the last
            // detail line. With no detail lines it is left untouched.
            contaCorrente.Sacado.Nome = retornoDeDetalhe.NomeDeFornecedor;
            contaCorrente.Sacado.CnpjCpf = retornoDeDetalhe.ReferenciaFornecedor.RemovaSimbolos().RemovaEspacos();
        }

        private static BancoJPMorganPagCsvHeader BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Matches the exact runtime type, so only records the selector created as the header
            // class are picked.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoJPMorganPagCsvHeader))
                                                     .Cast<BancoJPMorganPagCsvHeader>()
                                                     .SingleOrDefault();
        }

        private static IEnumerable<BancoJPMorganPagCsvDetalhe> BuscaDetalhe(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // ToList materialises the details once, in file order.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoJPMorganPagCsvDetalhe))
                                                     .Cast<BancoJPMorganPagCsvDetalhe>()
                                                     .ToList();
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // Any call to build records for writing throws NotSupportedException, because this
            // class only reads.
            throw new NotSupportedException();
        }
    }
}
