/*
 * Reads a Citibank CNAB 600 return file through FileHelpers and turns it into a ContaCorrente with
 * one TransacaoDePagamento per detail line. The engine from CrieEngineDeGeracaoDoArquivo calls
 * RecordSelector for each line. RecordSelector uses the "076" prefix and the line length (500 or
 * 1100) to pick the record class and throws on anything else.
 * ConvertaListaDeRegistrosEmContaCorrente then fills the account header from a parsed record and
 * appends the payments. Both record kinds map to transactions the same way, with the fixed bank
 * code "745" and TransferenciasOutrosBancos as the payment form; they differ in NossoNumero and
 * authentication.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600.RetornoCitibank;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab600
{
    public class RetornoCitibankCnab600 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoCitibankCnab600()
        {
            // Sets the inherited LayoutBancario to the Citibank CNAB 600 layout.
            LayoutBancario = new CitibankCnab600Layout();
        }


        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers both record classes so the engine can build either one for a line;
            // RecordSelector decides which.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(CitiBank600PagamentoComTributoRetorno), typeof(CitiBank600PagamentoSemTributoRetorno));
        }

        /// <summary>
        /// A line that is not a 500- or 1100-character line starting with "076", such as a header,
        /// a trailer or a 499-character line, aborts reading with an exception that quotes the
        /// line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaDetalhes(recordString, out var _value)) return _value;
            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                      "Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// The two length tests are mutually exclusive, so the order of the checks does not change
        /// the result; type is null only when false is returned.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForPagamentoSemTributo(recordString))
            {
                type = typeof(CitiBank600PagamentoSemTributoRetorno);
                return true;
            }

            if (SeForPagamentoComTributo(recordString))
            {
                type = typeof(CitiBank600PagamentoComTributoRetorno);
                return true;
            }
            type = null;
            return false;
        }

        private static bool SeForPagamentoSemTributo(string recordString)
        {
            // Example: a 500-character line beginning "076" passes, while the same line at 499
            // characters or beginning "077" does not.
            return recordString.StartsWith("076") && recordString.Length.Equals(500);
        }

        private static bool SeForPagamentoComTributo(string recordString)
        {
            return recordString.StartsWith("076") && recordString.Length.Equals(1100);
        }

        /// <summary>
        /// Header first, then payments; both scan the whole array, and objects of any other type
        /// are skipped.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            PreencheHeader(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // Despite its name, this holds the 500-character SemTributo records, and the next list
            // holds the 1100-character ones.
            var listaDePagementosComTributos = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBank600PagamentoSemTributoRetorno)).Cast<CitiBank600PagamentoSemTributoRetorno>();
            var listaDePagamentosSemTributo = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(CitiBank600PagamentoComTributoRetorno)).Cast<CitiBank600PagamentoComTributoRetorno>();
            // Every transaction gets this one payment form, whatever the record kind.
            var formaDePagamento = EnumFormaDePagamento.TransferenciasOutrosBancos;

            // All 500-character records are added before any 1100-character one, so
            // ListaDePagamentos keeps file order only within each kind.
            foreach (var pagamentoSemTributo in listaDePagementosComTributos)
            {
                var transacaoDePagamentoSemTributo = new TransacaoDePagamento();
                transacaoDePagamentoSemTributo.DataDePagamento = pagamentoSemTributo.DataDoPagamento;
                transacaoDePagamentoSemTributo.DataDeVencimento = pagamentoSemTributo.DataDoPagamento;
                transacaoDePagamentoSemTributo.Cedente = new EntidadeBancaria()
                {
                    Nome = pagamentoSemTributo.NomeDoBeneficiario
                };
                transacaoDePagamentoSemTributo.ContaFavorecido = new IdentificacaoDaContaCorrente()
                {
                    CodigoDoBanco = pagamentoSemTributo.BancoBeneficiario
                };
                // NumeroDaConta carries only the fixed bank code; PreencheHeader sets the account
                // itself on the header.
                transacaoDePagamentoSemTributo.NumeroDaConta = new IdentificacaoDaContaCorrente()
                {
                    CodigoDoBanco = "745"
                };
                transacaoDePagamentoSemTributo.SeuNumero = pagamentoSemTributo.SeuNumero;
                transacaoDePagamentoSemTributo.ValorDoPagamento = pagamentoSemTributo.ValorDoPagamento;
                // These records have no NossoNumero or authentication field, so a single space and
                // an empty string are stored.
                transacaoDePagamentoSemTributo.NossoNumero = " ";
                transacaoDePagamentoSemTributo.OcorrenciasDeRetorno = pagamentoSemTributo.Ocorrencia.ListaDeStringsPorGroupDe(2);
                transacaoDePagamentoSemTributo.FormaDePagamento = formaDePagamento;
                transacaoDePagamentoSemTributo.AutenticacaoDoPagamento = "";

                // Ensures at least one return code: when Ocorrencia yields no entries, the
                // one-character StatusPagamento becomes the only code.
                if (!transacaoDePagamentoSemTributo.OcorrenciasDeRetorno.Any())
                {
                    transacaoDePagamentoSemTributo.OcorrenciasDeRetorno.Add(pagamentoSemTributo.StatusPagamento);
                }

                contaCorrente.ListaDePagamentos.Add(transacaoDePagamentoSemTributo);
            }

            foreach (var pagamentoComTributo in listaDePagamentosSemTributo)
            {
                var transacaoDePagamentoSemTributo = new TransacaoDePagamento();
                transacaoDePagamentoSemTributo.DataDePagamento = pagamentoComTributo.DataDoPagamento;
                transacaoDePagamentoSemTributo.DataDeVencimento = pagamentoComTributo.DataDoPagamento;
                transacaoDePagamentoSemTributo.Cedente = new EntidadeBancaria()
                {
                    Nome = pagamentoComTributo.NomeDoBeneficiario
                };
                transacaoDePagamentoSemTributo.ContaFavorecido = new IdentificacaoDaContaCorrente()
                {
                    CodigoDoBanco = pagamentoComTributo.BancoBeneficiario
                };
                transacaoDePagamentoSemTributo.NumeroDaConta = new IdentificacaoDaContaCorrente()
                {
                    CodigoDoBanco = "745"
                };
                transacaoDePagamentoSemTributo.SeuNumero = pagamentoComTributo.SeuNumero;
                transacaoDePagamentoSemTributo.ValorDoPagamento = pagamentoComTributo.ValorDoPagamento;
                // Copied without trimming, so the zero padding of the 14-character field stays.
                transacaoDePagamentoSemTributo.NossoNumero = pagamentoComTributo.NossoNumero;
                transacaoDePagamentoSemTributo.OcorrenciasDeRetorno = pagamentoComTributo.Ocorrencia.ListaDeStringsPorGroupDe(2);
                transacaoDePagamentoSemTributo.FormaDePagamento = formaDePagamento;
                // Null becomes an empty string, so AutenticacaoDoPagamento is never null for these
                // records.
                transacaoDePagamentoSemTributo.AutenticacaoDoPagamento = pagamentoComTributo.AutenticacaoPagamento ?? "";

                if (!transacaoDePagamentoSemTributo.OcorrenciasDeRetorno.Any())
                {
                    transacaoDePagamentoSemTributo.OcorrenciasDeRetorno.Add(pagamentoComTributo.StatusPagamento);
                }
                contaCorrente.ListaDePagamentos.Add(transacaoDePagamentoSemTributo);
            }
        }

        /// <summary>
        /// Prefers the first 1100-character record, the only kind that carries a branch
        /// (AgenciaContaDebito). Otherwise it uses the first 500-character record, and the branch
        /// stays unset. With no records of either kind, the ContaCorrente is left as constructed.
        /// </summary>
        private static void PreencheHeader(object[] registros, ContaCorrente contaCorrente)
        {
            var pagamentoComTributo = registros.Where(c => c.GetType() == typeof(CitiBank600PagamentoComTributoRetorno)).Cast<CitiBank600PagamentoComTributoRetorno>().FirstOrDefault();
            if (pagamentoComTributo != null)
            {
                contaCorrente.NumeroDaConta.CodigoDoBanco = "745";
                contaCorrente.NumeroDaConta.NumeroDaConta = pagamentoComTributo.NumeroContaCliente;
                contaCorrente.CodigoDeOrigemDoArquivo = pagamentoComTributo.SeguenciaDoPagamento;
                contaCorrente.NumeroDaConta.NumeroDaAgencia = pagamentoComTributo.AgenciaContaDebito;
            }
            else
            {
                var pagamentoSemTributo = registros.Where(c => c.GetType() == typeof(CitiBank600PagamentoSemTributoRetorno)).Cast<CitiBank600PagamentoSemTributoRetorno>().FirstOrDefault();
                if (pagamentoSemTributo == null) return;
                contaCorrente.NumeroDaConta.CodigoDoBanco = "745";
                contaCorrente.NumeroDaConta.NumeroDaConta = pagamentoSemTributo.NumeroContaCliente;
                contaCorrente.CodigoDeOrigemDoArquivo = pagamentoSemTributo.SeguenciaDoPagamento;
            }
        }
    }
}
