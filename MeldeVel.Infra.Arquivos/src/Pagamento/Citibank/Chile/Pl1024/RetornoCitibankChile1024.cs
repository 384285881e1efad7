/*
 * Reads a Citibank Chile return file and turns its payment lines into a ContaCorrente. The
 * engine's selector classifies each line by its three-letter prefix and its exact length, and any
 * unmatched line throws, which stops the read. After parsing, only the pay records become
 * TransacaoDePagamento entries. Invoice, legal document and trailer lines are recognised but not
 * used.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Chile.Pl1024
{
    public class RetornoCitibankChile1024 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoCitibankChile1024()
        {
            LayoutBancario = new CitiBankChile1024Layout();
        }

        #region Métodos Protegidos

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Unlike the remittance generator, reading needs a selector, because the engine must
            // pick a layout for each line from its text.
            var engine = new MultiRecordEngine(RecordSelector, typeof(PayRecordPl1024), typeof(InvoiceRecordPl250), typeof(LegalDocumentRecordPl250), typeof(TrailerRecordPl100));

            return engine;
        }

        /// <summary>
        /// FileHelpers calls this for every line. It never returns null, so an unknown line fails
        /// with the offending text included in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaDetalhes(recordString, out var type)) return type;

            throw new Exception("Layout não identificado ou não suportado pelo sistema" +
                                "\nNão foi possível identificar o registro do arquivo para a linha ["+recordString+"]");
        }

        /// <summary>
        /// Checks run in the order pay, invoice, legal document, trailer. A line must match both
        /// its prefix and its length, so a 250-character line starting with "PAY" is rejected.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForPayRecord(recordString))
            {
                type = typeof(PayRecordPl1024);
                return true;
            }

            if (SeForInvoiceRecord(recordString))
            {
                type = typeof(InvoiceRecordPl250);
                return true;
            }

            if (SeForLegalDocumentRecord(recordString))
            {
                type = typeof(LegalDocumentRecordPl250);
                return true;
            }

            if (SeForTrailerRecord(recordString))
            {
                type = typeof(TrailerRecordPl100);
                return true;
            }

            type = null;
            return false;
        }

        private static bool SeForPayRecord(string recordString)
        {
            return recordString.StartsWith("PAY") && recordString.Length.Equals(1024);
        }

        private static bool SeForInvoiceRecord(string recordString)
        {
            // Invoice and legal document lines have the same length of 250 and are told apart only
            // by their prefix.
            return recordString.StartsWith("VOI") && recordString.Length.Equals(250);
        }

        private static bool SeForLegalDocumentRecord(string recordString)
        {
            return recordString.StartsWith("LEG") && recordString.Length.Equals(250);
        }

        private static bool SeForTrailerRecord(string recordString)
        {
            return recordString.StartsWith("TRL") && recordString.Length.Equals(100);
        }

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            PreencheRecords(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        /// <summary>
        /// Adds each pay record, in file order, as one payment on the new account.
        /// </summary>
        private static void PreencheRecords(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var retornoPayRecord = BuscaPayRecord(listaDeRegistrosDoArquivoDeRetorno);

            foreach (var pay in retornoPayRecord)
            {
                PreenchePayRecord(pay, contaCorrente);
            }
        }

        private static void PreenchePayRecord(PayRecordPl1024 retornoPayRecord, ContaCorrente contaCorrente)
        {
            // A null entry is skipped without adding a payment.
            if (retornoPayRecord == null) return;
            // Both the document value and the paid value are taken from ValorTotalTransacao. Every
            // payment gets the return code "00", and the transaction code is stored as the payment
            // authentication.
            contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                Cedente = new EntidadeBancaria
                {
                    CnpjCpf = retornoPayRecord.IdentificacaoBeneficiario.RemovaSimbolos().RemovaEspacos(),
                    Nome = retornoPayRecord.NomeBeneficiario
                },
                ContaFavorecido = new IdentificacaoDaContaCorrente {CodigoDoBanco = "033" },
                NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = "033" },
                SeuNumero = retornoPayRecord.SuasReferencias.Trim(),
                DataDePagamento = retornoPayRecord.DataPagamento,
                DataDeVencimento = retornoPayRecord.DataVencimento,
                ValorDoDocumento = retornoPayRecord.ValorTotalTransacao,
                NomeDoFavorecido = retornoPayRecord.NomeBeneficiario,
                AutenticacaoDoPagamento = retornoPayRecord.CodigoTransacao,
                OcorrenciasDeRetorno = new List<string> { "00" },
                ValorDoPagamento = retornoPayRecord.ValorTotalTransacao
            });

            // Set on every call, so the account's bank code becomes "033" only when at least one
            // pay record was read.
            contaCorrente.NumeroDaConta.CodigoDoBanco = "033";
        }

        private static IEnumerable<PayRecordPl1024> BuscaPayRecord(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Uses an exact type comparison, so only PayRecordPl1024 instances pass, and the
            // result is built into a list.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(PayRecordPl1024)).Cast<PayRecordPl1024>().ToList();
        }

        #endregion
    }
}
