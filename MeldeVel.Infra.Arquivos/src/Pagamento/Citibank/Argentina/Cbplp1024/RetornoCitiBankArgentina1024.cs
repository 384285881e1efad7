/*
 * Reads a Citibank Argentina payment return file and turns it into a ContaCorrente that holds one
 * payment transaction per PAY line. CrieEngineDeGeracaoDoArquivo supplies a FileHelpers
 * MultiRecordEngine whose selector picks a record class for each line from its three-letter prefix
 * and exact length. ConvertaListaDeRegistrosEmContaCorrente then receives the parsed objects.
 * Invoice, legal and trailer lines are parsed but discarded, so only payment records produce data.
 * Building records for output is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Argentina.Cbplp1024.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Argentina.Cbplp1024
{
    public class RetornoCitiBankArgentina1024 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoCitiBankArgentina1024()
        {
            // Assigns the layout descriptor held by the base reader; the record classes themselves
            // come from the engine built below.
            LayoutBancario = new CitiBankArgentina1024Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The four types listed here must cover every class RecordSelector can return, because
            // the engine only builds records of registered types.
            return new MultiRecordEngine(RecordSelector,
                                         typeof(PayRecordCbplp1024),
                                         typeof(InvoiceRecordCbpli250),
                                         typeof(LegalRecordCbpll250),
                                         typeof(TrailerRecordCbplt100));

        }

        /// <summary>
        /// Called by the engine for each line; an unrecognised line raises an exception that
        /// carries the offending text, so one bad line stops the whole read instead of being
        /// skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type tipoDetalhe;
            if (ValidaDetalhes(recordString, out tipoDetalhe)) return tipoDetalhe;
            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// Both the prefix and the length must match, so a "PAY" line of 1023 characters matches no
        /// rule and ends in the exception above. The prefixes are distinct, so the order of the
        /// checks does not change the result.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForPayRecord(recordString)) { type = typeof(PayRecordCbplp1024); return true; }
            if (SeForInvoiceRecord(recordString)) { type = typeof(InvoiceRecordCbpli250); return true; }
            if (SeForLegalRecord(recordString)) { type = typeof(LegalRecordCbpll250); return true; }
            if (SeForTrailerRecord(recordString)) { type = typeof(TrailerRecordCbplt100); return true; }
            type = null;
            return false;
        }

        private static bool SeForPayRecord(string recordString)
        {
            return recordString.StartsWith("PAY") && recordString.Length.Equals(1024);
        }

        private static bool SeForInvoiceRecord(string recordString)
        {
            return recordString.StartsWith("VOI") && recordString.Length.Equals(250);
        }

        private static bool SeForLegalRecord(string recordString)
        {
            return recordString.StartsWith("LEG") && recordString.Length.Equals(250);
        }

        private static bool SeForTrailerRecord(string recordString)
        {
            return recordString.StartsWith("TRL") && recordString.Length.Equals(100);
        }

        /// <summary>
        /// Builds a fresh ContaCorrente for each call and fills only its payment list and bank code
        /// from the parsed objects.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            PreencheRegistros(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        private static void PreencheRegistros(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // Filters before iterating, so records of the other three types never reach
            // PreenchePayRecord.
            var registrosDePagamento = BuscaRegistroPago(listaDeRegistrosDoArquivoDeRetorno);
            foreach (var payRecord in registrosDePagamento)
            {
                PreenchePayRecord(payRecord, contaCorrente);
            }
        }

        private static void PreenchePayRecord(PayRecordCbplp1024 retornoPayRecord, ContaCorrente contaCorrente)
        {
            if (retornoPayRecord == null) return;

            // Some values are fixed: bank code "016" on both account identifiers and return
            // occurrence "00" for every payment. ValorTotalTransacao feeds both ValorDoDocumento
            // and ValorDoPagamento. SuasReferencias is trimmed, so "REF123" padded with nine
            // spaces comes back as "REF123". CnpjCpf is IdentificacaoBeneficiario after
            // RemovaSimbolos and RemovaEspacos.
            contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                                                    {
                                                        Cedente = new EntidadeBancaria
                                                                  {
                                                                      CnpjCpf = retornoPayRecord.IdentificacaoBeneficiario.RemovaSimbolos().RemovaEspacos(),
                                                                      Nome = retornoPayRecord.NomeBeneficiario
                                                                  },
                                                        ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = "016" },
                                                        NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = "016" },
                                                        SeuNumero = retornoPayRecord.SuasReferencias.Trim(),
                                                        DataDePagamento = retornoPayRecord.DataPagamento,
                                                        DataDeVencimento = retornoPayRecord.DataVencimento,
                                                        ValorDoDocumento = retornoPayRecord.ValorTotalTransacao,
                                                        NomeDoFavorecido = retornoPayRecord.NomeBeneficiario,
                                                        AutenticacaoDoPagamento = retornoPayRecord.CodigoTransacao,
                                                        OcorrenciasDeRetorno = new List<string>{"00"},
                                                        ValorDoPagamento = retornoPayRecord.ValorTotalTransacao
                                                    });

            // Set again after each payment is added, so it is only assigned when the file has at
            // least one PAY line; with none, the account keeps the bank code ContaCorrente starts
            // with.
            contaCorrente.NumeroDaConta.CodigoDoBanco = "016";
        }

        private static IEnumerable<PayRecordCbplp1024> BuscaRegistroPago(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Compares the exact runtime type, and ToList materialises the filtered sequence once
            // before the caller iterates over it.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(PayRecordCbplp1024)).Cast<PayRecordCbplp1024>().ToList();
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This reader only parses, so any base-class path that asks it for records to write
            // fails with NotSupportedException.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Two-character codes, matching the width of the 2-column account-type fields in the payment
    /// record.
    /// </summary>
    public class TipoContaCitibankArgentina
    {
        public const string ContaCorrente = "01";
        public const string ContaPoupanca = "02";
    }
}
