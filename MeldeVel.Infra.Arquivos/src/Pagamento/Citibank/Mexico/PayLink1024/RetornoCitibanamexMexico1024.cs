/*
 * Reads a return file by choosing each line's record class from its three-letter prefix and exact
 * length, and stops on any line that fits none. After parsing, only the PAY records are turned
 * into payments on a new ContaCorrente; VOI and trailer records are parsed but not read further.
 * Each payment gets bank code 002 and the single return occurrence 00, and its amount fills both
 * the document value and the paid value.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Mexico.PayLink1024
{
    public class RetornoCitibanamexMexico1024 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoCitibanamexMexico1024()
        {
            LayoutBancario = new CitiBanamex1024Layout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Passing RecordSelector makes the engine call it for every line to decide which of
            // the three classes parses it.
            MultiRecordEngine engine = new MultiRecordEngine(RecordSelector, typeof(PayRecord1024), typeof(InvoiceRecord250), typeof(TrailerRecord100));

            return engine;
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaDetalhes(recordString, out var type1)) return type1;

            // A line that matches no record type aborts the read and the message quotes the whole
            // line; for example, a VOI line of 249 characters fails here.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                "Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForPayRecord(recordString))
            {
                type = typeof(PayRecord1024);
                return true;
            }

            if (SeForInvoiceRecord(recordString))
            {
                type = typeof(InvoiceRecord250);
                return true;
            }

            if (SeForTrailerRecord(recordString))
            {
                type = typeof(TrailerRecord100);
                return true;
            }

            type = null;
            return false;
        }

        private static bool SeForPayRecord(string recordString)
        {
            // Prefix and length must both match, so a line starting with PAY but 1000 characters
            // long is not taken as a pay record.
            return recordString.StartsWith("PAY") && recordString.Length.Equals(1024);
        }

        private static bool SeForInvoiceRecord(string recordString)
        {
            return recordString.StartsWith("VOI") && recordString.Length.Equals(250);
        }

        private static bool SeForTrailerRecord(string recordString)
        {
            return recordString.StartsWith("TRL") && recordString.Length.Equals(100);
        }

        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            PreencheRegistros(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        private static void PreencheRegistros(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var payRecords = BuscaPayRecord(listaDeRegistrosDoArquivoDeRetorno);

            foreach (var retornoPayRecord in payRecords)
            {
                PreenchePayRecord(retornoPayRecord, contaCorrente);
            }
        }

        private static void PreenchePayRecord(PayRecord1024 retornoPayRecord, ContaCorrente contaCorrente)
        {
            if (retornoPayRecord == null)
                return;

            // Return data carries no beneficiary account, so both account identifications only get
            // bank code 002, and the transaction code is stored as the payment authentication.
            contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
            {
                Cedente = new EntidadeBancaria
                {
                    CnpjCpf = retornoPayRecord.IdentificacaoBeneficiario.RemovaSimbolos().RemovaEspacos(),
                    Nome = retornoPayRecord.NomeBeneficiario
                },
                ContaFavorecido = new IdentificacaoDaContaCorrente
                {
                    CodigoDoBanco = "002"
                },
                NumeroDaConta = new IdentificacaoDaContaCorrente
                {
                    CodigoDoBanco = "002"
                },
                SeuNumero = retornoPayRecord.SuasReferencias.Trim(),
                DataDePagamento = retornoPayRecord.DataPagamento,
                ValorDoDocumento = retornoPayRecord.ValorTotalTransacao,
                NomeDoFavorecido = retornoPayRecord.NomeBeneficiario,
                AutenticacaoDoPagamento = retornoPayRecord.CodigoTransacao,
                OcorrenciasDeRetorno = new List<string> { "00" },
                ValorDoPagamento = retornoPayRecord.ValorTotalTransacao
            });

            // Set once per pay record; a file with no pay records leaves the account's bank code
            // unset.
            contaCorrente.NumeroDaConta.CodigoDoBanco = "002";
        }

        private static IEnumerable<PayRecord1024> BuscaPayRecord(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // GetType equality matches PayRecord1024 exactly, so subclasses would not be selected.
            var payRecord = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(PayRecord1024)).Cast<PayRecord1024>().ToList();

            return payRecord;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This class only reads files, so building a record list for output throws.
            throw new NotSupportedException();
        }
    }
}
