/*
 * Reads a CNAB 240 return file whose lines start with the "637" prefix and turns it into a
 * ContaCorrente with its list of payments. The engine built here uses FileHelpers and hands every
 * line to RecordSelector, which picks a record type from fixed character positions: header checks
 * first, then detail segments, then trailers, throwing when nothing matches.
 * ConvertaListaDeRegistrosEmContaCorrente then receives the parsed record objects. It fills the
 * account from the single file header and adds one TransacaoDePagamento per A, J and O segment,
 * taking the payment form from the batch header whose CodigoDoLote matches the segment's.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240
{
    public class RetornoIxmevikCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        /// <summary>
        /// Assigns the inherited LayoutBancario to this bank's CNAB 240 layout when the reader is
        /// created.
        /// </summary>
        public RetornoIxmevikCnab240()
        {
            LayoutBancario = new IxmevikCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // MultiRecordEngine can only map a line to a type it was constructed with, so every
            // type RecordSelector returns must appear in this list.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(Ixmevik240HeaderArquivo),
                typeof(Ixmevik240TrailerDoArquivo),
                typeof(Ixmevik240TrailerDoLote),
                typeof(Ixmevik240TrailerDoLote3),
                typeof(Ixmevik240HeaderDoLote),
                typeof(Ixmevik240HeaderDoLote1),
                typeof(Ixmevik240SegmentoA),
                typeof(Ixmevik240SegmentoB),
                typeof(Ixmevik240SegmentoJ),
                typeof(Ixmevik240SegmentoO));
        }

        /// <summary>
        /// Returns the first match from the header, detail and trailer checks, in that order. The
        /// checks read fixed positions with Substring, so they need a minimum line length. Any line
        /// shorter than 9 characters that does not start with "63700000" throws
        /// ArgumentOutOfRangeException in the lot header check instead of reaching the exception
        /// below.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type selector;
            if (ValidaHeaders(recordString, out selector))
                return selector;

            Type selectorDetalhes;
            if (ValidaDetalhes(recordString, out selectorDetalhes))
                return selectorDetalhes;

            Type selectorTrailer;
            if (ValidaTrailer(recordString, out selectorTrailer))
                return selectorTrailer;

            // The message carries the whole unmatched line so the offending record can be found in
            // the file.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// The file header has '0' at index 7, so it can never also pass the "1C" lot header test,
        /// and the order of the two tests does not change the result for full-length lines.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Ixmevik240HeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(Ixmevik240HeaderDoLote);
                return true;
            }

            type = null;
            return false;
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("63700000");
        }

        private bool SeForHeaderDoLote(string recordString)
        {
            // Needs "1C" at indexes 7–8 and "010" at indexes 13–15. PadLeft leaves "010" unchanged
            // because it already has three characters. Unlike the detail and lot trailer checks,
            // this test does not require the "637" prefix. Example: "63700011C" followed by any
            // four characters and then "010" matches.
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13,3) == "010".PadLeft(3, '0');
        }

        /// <summary>
        /// Every segment test shares the detail test, so the letter at index 13 decides. A detail
        /// line with any other letter returns false here, and so does a J line with a blank at
        /// index 14. Such a line then fails both trailer tests, since those need '5' or '9' at
        /// index 7, and ends at the exception in RecordSelector.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Ixmevik240SegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(Ixmevik240SegmentoB);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Ixmevik240SegmentoJ);
                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(Ixmevik240SegmentoO);
                return true;
            }
            
            type1 = null;
            return false;

        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        private bool SeforSegmentoA(string recordString)
        {
            // The segment letter sits at index 13 of a detail line, right after the fields checked
            // by SeForTipoDeRegistroDetalhe.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }

        private bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }

        private bool SeForSegmentoJ(string recordString)
        {
            // A J line also needs a non-space character at index 14. Trim turns a single space
            // into an empty string, so a space there rejects the line.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(14,1).Trim() != string.Empty;
        }

        private bool SeForSegmentoO(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";
        }

        private bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            // A detail line starts with "637" and has '3' at index 7. Example: "6370001300001A" is
            // "637", lot "0001", '3', five more characters, then 'A' at index 13, so
            // SeforSegmentoA accepts it.
            return recordString.StartsWith("637") && recordString.Substring(7, 1) == "3";
        }

        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(Ixmevik240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(Ixmevik240TrailerDoArquivo);
                return true;
            }
            recordSelector1 = null;
            return false;
        }
        
        private static bool SeForTrailerDoLote(string recordString)
        {
            // A lot trailer is the "637" prefix with '5' at index 7.
            return recordString.Substring(0, 3) == "637" && recordString.Substring(7, 1) == "5";
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A file trailer has '9' at index 7, so it can never also match the lot trailer test,
            // which needs '5' there.
            return recordString.StartsWith("63799999");
        }
        
        /// <summary>
        /// Header data and payments both write into this one new ContaCorrente. When no file header
        /// was parsed, the account fields keep whatever the ContaCorrente constructor set.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ContaCorrente contaCorrente = new ContaCorrente();
            
            Ixmevik240HeaderArquivo headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            PreencheHeader(headerDoArquivo, contaCorrente);

            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        /// <summary>
        /// Builds the payments in three passes, so the list holds all A payments, then all J, then
        /// all O, not the order of the lines in the file. The filters use exact GetType equality,
        /// so subclasses of these record types are not picked up.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var listaSegmentoA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Ixmevik240SegmentoA)).Cast<Ixmevik240SegmentoA>();
            var listaSegmentoJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Ixmevik240SegmentoJ)).Cast<Ixmevik240SegmentoJ>();
            var listaSegmentoO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Ixmevik240SegmentoO)).Cast<Ixmevik240SegmentoO>();

            foreach (Ixmevik240SegmentoA segmentoA in listaSegmentoA)
            {
                // Rescans the whole record array for the batch header with the segment's
                // CodigoDoLote, and the first such header wins. Without a match, FormaDePagamento
                // stays 0.
                Ixmevik240HeaderDoLote headerDoLoteCorrente = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Ixmevik240HeaderDoLote)).Cast<Ixmevik240HeaderDoLote>().FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                EnumFormaDePagamento formaDePagamento = 0;
                if (headerDoLoteCorrente != null)
                {
                    // The numeric field is cast straight to the enum, so a value with no matching
                    // member is kept as an undefined enum value rather than rejected.
                    formaDePagamento = (EnumFormaDePagamento) headerDoLoteCorrente.FormaDePagamento;
                }
                // For A segments, DataDeVencimento is filled from DataDoPagamento, unlike J and O.
                // The segment's bank code fills both ContaFavorecido and NumeroDaConta.
                // Ocorrencias is passed to ListaDeStringsPorGroupDe with a group size of 2.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoA.NomeFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento
                });
            }

            foreach (Ixmevik240SegmentoJ segmentoJ in listaSegmentoJ)
            {
                // Same batch header lookup as for A segments, keyed on the J segment's
                // CodigoDoLote.
                Ixmevik240HeaderDoLote headerDoLoteCorrente = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Ixmevik240HeaderDoLote)).Cast<Ixmevik240HeaderDoLote>().FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);
                EnumFormaDePagamento formaDePagamento = 0;
                if (headerDoLoteCorrente != null)
                {
                    formaDePagamento = (EnumFormaDePagamento) headerDoLoteCorrente.FormaDePagamento;
                }
                // J segments supply their own DataDeVencimento, separate from DataDoPagamento.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco=segmentoJ.CodigoDoBanco},
                    NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco},
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno =  segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento
                });
            }

            foreach (Ixmevik240SegmentoO segmentoO in listaSegmentoO)
            {
                // Same batch header lookup, keyed on the O segment's CodigoDoLote.
                Ixmevik240HeaderDoLote headerDoLoteCorrente = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Ixmevik240HeaderDoLote)).Cast<Ixmevik240HeaderDoLote>().FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);
                EnumFormaDePagamento formaDePagamento = 0;
                if (headerDoLoteCorrente != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)headerDoLoteCorrente.FormaDePagamento;
                }
                // Dates in O segments are strings parsed with the "ddMMyyyy" pattern: two-digit
                // day, two-digit month and four-digit year with no separators. The payee name
                // comes from NomeDaConcessionariaOuOrgao and the amount from ValorPago.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
                    DataDePagamento = segmentoO.DataDoPagamento.ConverteStringParaData("ddMMyyyy"),
                    DataDeVencimento = segmentoO.DataDoVencimento.ConverteStringParaData("ddMMyyyy"),
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoO.NomeDaConcessionariaOuOrgao
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                       CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    SeuNumero = segmentoO.SeuNumero,
                    ValorDoPagamento = segmentoO.ValorPago,
                    NossoNumero = segmentoO.NossoNumero,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento
                });
            }
        }

        private static Ixmevik240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault returns null when no file header was parsed and throws
            // InvalidOperationException when two or more were.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Ixmevik240HeaderArquivo)).Cast<Ixmevik240HeaderArquivo>().SingleOrDefault();
        }

        private static void PreencheHeader(Ixmevik240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A missing file header leaves the account untouched instead of failing.
            if (headerDoArquivo == null) return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The numeric inscription type is cast directly to the enum without any range check.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico) headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            // The file's remessa/retorno code is copied as is onto the account.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }
    }
}
