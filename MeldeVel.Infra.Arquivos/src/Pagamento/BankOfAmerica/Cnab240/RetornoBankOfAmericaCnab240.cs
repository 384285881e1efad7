/*
 * Reads a bank payment return file of fixed-position text records into a ContaCorrente.
 * FileHelpers' MultiRecordEngine calls RecordSelector once per line, which tries header, then
 * detail, then trailer patterns at fixed character positions and throws on a line that none of
 * them match. The parsed records come back as one object array in file order.
 * ConvertaListaDeRegistrosEmContaCorrente fills account data from the file header and adds one
 * TransacaoDePagamento for each A, J, O or N segment. Each payment takes its payment form from the
 * lot header with the same lot number, and its authentication from the Z segment found after it in
 * that array.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240
{
    public class RetornoBankOfAmericaCnab240
        : BaseLeitorDeArquivosDeRetorno
    {
        /// <summary>
        /// Only reading is supported, so construction just sets the layout that the base class
        /// uses.
        /// </summary>
        public RetornoBankOfAmericaCnab240()
        {
            LayoutBancario = new BankOfAmericaCnab240Layout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type that RecordSelector can return must be in this list for the engine to
            // build the record. A type listed here that the selector never returns is simply never
            // produced.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), new System.Type[]
            {
                typeof(BankOfAmerica240HeaderDeArquivo),
                typeof(BankOfAmerica240TrailerDoArquivo),
                typeof(BankOfAmerica240TrailerDoLote),

                // Os headers de cada lote podem ser diferentes entre os fornecedores
                typeof(MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote1.BankOfAmerica240HeaderDeLoteV045),
                typeof(MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote2.BankOfAmerica240HeaderDeLoteV040),
                typeof(BankOfAmerica240HeaderDeLoteV012),

                //DADOS DOS PAGAMENTOS
                typeof(BankOfAmerica240SegmentoA),
                typeof(BankOfAmerica240SegmentoB),

                typeof(BankOfAmerica240SegmentoJ),
                typeof(BankOfAmerica240SegmentoJ52),

                typeof(BankOfAmerica240SegmentoN1),
                typeof(BankOfAmerica240SegmentoN2),
                typeof(BankOfAmerica240SegmentoN4),

                typeof(BankOfAmerica240SegmentoO),

                typeof(BankOfAmerica240SegmentoW),
                typeof(BankOfAmerica240SegmentoW1),
                typeof(BankOfAmerica240SegmentoZ)
            });
        }

        /// <summary>
        /// Checks headers first, then details, then trailers, and the first match wins. This order
        /// matters because the lot header tests do not check the bank code prefix, while the detail
        /// and trailer tests do.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeaders(recordString, out type))
                return type;
            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;
            Type type2;
            if (ValidaTrailer(recordString, out type2))
                return type2;
            // A line that matches no known pattern stops the whole read with this exception, which
            // includes the offending line. An unsupported detail segment letter ends up here after
            // the trailer checks also fail.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }
        private bool ValidaHeaders(string recordString, out Type type)
        {
            // The file header test runs before the lot header tests, so a line with the file
            // header prefix is never taken for a lot header.
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BankOfAmerica240HeaderDeArquivo);
                return true;
            }

            if (SeForHeaderDoLoteV012(recordString))
            {
                type = typeof(BankOfAmerica240HeaderDeLoteV012);
                return true;
            }

            if (SeForHeaderDoLoteV040(recordString))
            {
                type = typeof(BankOfAmerica240HeaderDeLoteV040);
                return true;
            }

            if (SeForHeaderDoLoteV045(recordString))
            {
                type = typeof(BankOfAmerica240HeaderDeLoteV045);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// This is the only check that uses a fixed literal prefix instead of
        /// ContaCorrente.CodigoDoBanco.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("75500000");
        }

        /// <summary>
        /// The lot header versions share the same "1C" at index 7–8 and differ only in the three
        /// characters at index 13–15. A line shorter than 16 characters makes Substring throw
        /// ArgumentOutOfRangeException rather than return false.
        /// </summary>
        private bool SeForHeaderDoLoteV012(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" &&
                   recordString.Substring(13, 3) == "012".PadLeft(3, '0');
        }

        private bool SeForHeaderDoLoteV040(string recordString)
        {
            // "40".PadLeft(3, '0') yields "040", so this matches the same text as the V012 and
            // V045 checks do with their own literals. For example, a header whose index 13–15
            // reads "040" is typed as V040.
            return recordString.Substring(7, 2) == "1C" &&
                   recordString.Substring(13, 3) == "40".PadLeft(3, '0');
        }

        private bool SeForHeaderDoLoteV045(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" &&
                   recordString.Substring(13, 3) == "045".PadLeft(3, '0');
        }
        /// <summary>
        /// Tests run in the order A, B, J, J52, N1, N2, N4, O, W, Z. Each test first requires a
        /// detail record (bank code prefix and '3' at index 7), then reads the segment letter at
        /// index 13.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoA);
                return true;
            }
            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoB);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoJ);
                return true;
            }
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoJ52);
                return true;
            }

            if (SeForSegmentoN1GPS(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoN1);
                return true;
            }
            if (SeForSegmentoN2Darf(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoN2);
                return true;
            }
            if (SeForSegmentoN4GareSp(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoN4);
                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoO);
                return true;
            }

            // A segment letter of "W" is always typed as BankOfAmerica240SegmentoW1 here.
            if (SeForSegmentoW1(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoW1);
                return true;
            }
            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(BankOfAmerica240SegmentoZ);
                return true;
            }
            type1 = null;
            return false;
        }
        /// <summary>
        /// Writing files is not supported by this reader, so building a record list for output
        /// throws.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }
        private bool SeforSegmentoA(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }

        private bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }

        /// <summary>
        /// J and J52 share the letter J and are told apart by the two characters at index 17–18.
        /// For example, "52" there gives J52, and any other value gives a plain J.
        /// </summary>
        private bool SeForSegmentoJ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        }

        private bool SeForSegmentoJ52(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        /// <summary>
        /// The N variants are told apart by the two characters at index 132–133: "17" gives N1,
        /// "16" gives N2, and "22" or "23" give N4. An N line shorter than 134 characters throws
        /// from Substring. An N line with any other code matches none of them and leads to the
        /// exception in RecordSelector.
        /// </summary>
        private bool SeForSegmentoN1GPS(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2).Equals("17");
        }

        private bool SeForSegmentoN2Darf(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2).Equals("16");
        }

        private bool SeForSegmentoN4GareSp(string recordString)
        {
            // The non-short-circuit | binds tighter than &&, so this reads as detail && letter N
            // && (code 22 | code 23). Both Equals calls run, but the result is the same as with
            // ||.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2).Equals("22") | recordString.Substring(132, 2).Equals("23");
        }

        private bool SeForSegmentoO(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";
        }

        private bool SeForSegmentoW1(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";
        }

        private bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
        }

        /// <summary>
        /// The bank code comes from ContaCorrente.CodigoDoBanco, and index 7 holds the record type.
        /// For example, '3' marks a detail, '5' a lot trailer and '9' a file trailer in the tests
        /// below.
        /// </summary>
        private bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1) == "3";
        }

        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(BankOfAmerica240TrailerDoLote);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(BankOfAmerica240TrailerDoArquivo);
                return true;
            }
            recordSelector1 = null;
            return false;
        }
        private bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1) == "5";
        }

        private bool SeForTrailerDoArquivo(string recordString)
        {
            // Contains on a one-character substring is the same as an equality check against "9".
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1).Contains("9");
        }
        /// <summary>
        /// The header is filled before the payments. Both write into the same new ContaCorrente,
        /// and neither depends on the other's result.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }
        /// <summary>
        /// Each query matches the exact runtime type with GetType(), so subclasses of a segment
        /// type would not be picked up. The queries are deferred and enumerated once each, by their
        /// loops. Payments are added grouped by kind (all A, then J, O, N1, N2, N4), not in file
        /// order.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var segmentosA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240SegmentoA)).Cast<BankOfAmerica240SegmentoA>();
            var segmentosJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240SegmentoJ)).Cast<BankOfAmerica240SegmentoJ>();
            var segmentosO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240SegmentoO)).Cast<BankOfAmerica240SegmentoO>();

            var segmentosN1Gps = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240SegmentoN1)).Cast<BankOfAmerica240SegmentoN1>();
            var segmentosN2Darf = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240SegmentoN2)).Cast<BankOfAmerica240SegmentoN2>();
            var segmentosN4Gare = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240SegmentoN4)).Cast<BankOfAmerica240SegmentoN4>();

            // Shared across all six loops. When a segment's lot header is not found, the payment
            // keeps the form set for the previous payment, or the enum default if none has been
            // set yet.
            var formaDePagamentoLote = default(EnumFormaDePagamento);
            foreach (var segmentoA in segmentosA)
            {
                // A segments look up only V045 lot headers, by matching LoteServico. This scans
                // the whole record array once per segment.
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240HeaderDeLoteV045)).Cast<BankOfAmerica240HeaderDeLoteV045>().FirstOrDefault(x => x.LoteServico == segmentoA.LoteServico);
                if (header != null)
                {
                    formaDePagamentoLote = (EnumFormaDePagamento)header.FormaLancamento;
                }
                var segmentoZ = BuscaSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, segmentoA);
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoMovimento.To<int>(),
                    DataDePagamento = segmentoA.DataPagamento,
                    DataDeVencimento = segmentoA.DataPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.BancoFavorecido
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoBancoCompensacao
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamentoLote,
                    AutenticacaoDoPagamento = segmentoZ?.Autenticacao ?? ""
                });
            }

            foreach (var segmentoJ in segmentosJ)
            {
                // J segments look up only V040 lot headers.
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240HeaderDeLoteV040)).Cast<BankOfAmerica240HeaderDeLoteV040>().FirstOrDefault(x => x.LoteServico == segmentoJ.LoteServico);
                if (header != null)
                {
                    formaDePagamentoLote = (EnumFormaDePagamento)header.FormaLancamento;
                }
                var segmentoZ = BuscaSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, segmentoJ);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoMovimento.To<int>(),
                    DataDePagamento = segmentoJ.DataPagamento,
                    DataDeVencimento = segmentoJ.DataVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeCedente
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoBancoCompensacao
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoBancoCompensacao
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamentoLote,
                    AutenticacaoDoPagamento = segmentoZ?.Autenticacao ?? ""
                });
            }

            foreach (var segmentoO in segmentosO)
            {
                // O segments and all three N kinds look up V012 lot headers.
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240HeaderDeLoteV012)).Cast<BankOfAmerica240HeaderDeLoteV012>().FirstOrDefault(x => x.LoteServico == segmentoO.LoteServico);
                if (header != null)
                {
                    formaDePagamentoLote = (EnumFormaDePagamento)header.FormaLancamento;
                }
                var segmentoZ = BuscaSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, segmentoO);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoMovimento.To<int>(),
                    DataDePagamento = segmentoO.DataPagamento,
                    DataDeVencimento = segmentoO.DataVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoO.NomeConcessionaria
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoBancoCompensacao
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoBancoCompensacao
                    },
                    SeuNumero = segmentoO.SeuNumero,
                    ValorDoPagamento = segmentoO.ValorPagamento,
                    NossoNumero = segmentoO.NossoNumero,
                    OcorrenciasDeRetorno = segmentoO.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamentoLote,
                    AutenticacaoDoPagamento = segmentoZ?.Autenticacao ?? ""
                });
            }
            foreach (var segmentoN1Gps in segmentosN1Gps)
            {
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240HeaderDeLoteV012)).Cast<BankOfAmerica240HeaderDeLoteV012>().FirstOrDefault(x => x.LoteServico == segmentoN1Gps.LoteServico);
                if (header != null)
                {
                    // Only this loop converts FormaLancamento with To<int>() before the cast. The
                    // other loops cast it directly.
                    formaDePagamentoLote = (EnumFormaDePagamento)header.FormaLancamento.To<int>();
                }
                var segmentoZ = BuscaSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, segmentoN1Gps);

                // N1 and N4 payments do not set DataDeVencimento, so it keeps the
                // TransacaoDePagamento default.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN1Gps.TipoMovimento,
                    DataDePagamento = segmentoN1Gps.DataPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoN1Gps.NomeContribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN1Gps.CodigoBancoCompensacao
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN1Gps.CodigoBancoCompensacao
                    },
                    SeuNumero = segmentoN1Gps.SeuNumero,
                    ValorDoPagamento = segmentoN1Gps.ValorPagamento,
                    NossoNumero = segmentoN1Gps.NossoNumero,
                    OcorrenciasDeRetorno = segmentoN1Gps.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamentoLote,
                    AutenticacaoDoPagamento = segmentoZ?.Autenticacao ?? ""
                });
            }

            foreach (var segmentoN in segmentosN2Darf)
            {
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240HeaderDeLoteV012)).Cast<BankOfAmerica240HeaderDeLoteV012>().FirstOrDefault(x => x.LoteServico == segmentoN.LoteServico);
                if (header != null)
                {
                    formaDePagamentoLote = (EnumFormaDePagamento)header.FormaLancamento;
                }
                var segmentoZ = BuscaSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, segmentoN);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN.TipoMovimento,
                    DataDePagamento = segmentoN.DataPagamento,
                    DataDeVencimento = segmentoN.DataVencimento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoN.NomeContribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoBancoCompensacao
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoBancoCompensacao
                    },
                    SeuNumero = segmentoN.SeuNumero,
                    ValorDoPagamento = segmentoN.ValorPagamento,
                    NossoNumero = segmentoN.NossoNumero,
                    OcorrenciasDeRetorno = segmentoN.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamentoLote,
                    AutenticacaoDoPagamento = segmentoZ?.Autenticacao ?? ""
                });
            }

            foreach (var segmentoN4Gare in segmentosN4Gare)
            {
                var header = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240HeaderDeLoteV012)).Cast<BankOfAmerica240HeaderDeLoteV012>().FirstOrDefault(x => x.LoteServico == segmentoN4Gare.LoteServico);
                if (header != null)
                {
                    formaDePagamentoLote = (EnumFormaDePagamento)header.FormaLancamento;
                }
                var segmentoZ = BuscaSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, segmentoN4Gare);

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN4Gare.TipoMovimento,
                    DataDePagamento = segmentoN4Gare.DataPagamento,
                    Cedente = new EntidadeBancaria
                    {
                        Nome = segmentoN4Gare.NomeContribuinte
                    },
                    ContaFavorecido = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN4Gare.CodigoBancoCompensacao
                    },
                    NumeroDaConta = new IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN4Gare.CodigoBancoCompensacao
                    },
                    SeuNumero = segmentoN4Gare.SeuNumero,
                    ValorDoPagamento = segmentoN4Gare.ValorPagamento,
                    NossoNumero = segmentoN4Gare.NossoNumero,
                    OcorrenciasDeRetorno = segmentoN4Gare.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamentoLote,
                    AutenticacaoDoPagamento = segmentoZ?.Autenticacao ?? ""
                });
            }
        }
        /// <summary>
        /// Returns the Z that follows the payment segment in file order, skipping B, J52 and W
        /// segments; any other record in between means the payment has no Z. For example, in a
        /// lot with A at 1, Z at 2, A at 3 and Z at 4, the A at 3 gets the Z at 4, not the one at 2.
        /// </summary>
        private static BankOfAmerica240SegmentoZ BuscaSegmentoZ(object[] listaDeRegistrosDoArquivoDeRetorno, object segmento)
        {
            // The search starts right after the segment's own position in the array, so it relies
            // on the segment object coming from this same array.
            for (var i = Array.IndexOf(listaDeRegistrosDoArquivoDeRetorno, segmento) + 1; i < listaDeRegistrosDoArquivoDeRetorno.Length; i++)
            {
                var registro = listaDeRegistrosDoArquivoDeRetorno[i];
                if (registro is BankOfAmerica240SegmentoZ)
                    return (BankOfAmerica240SegmentoZ)registro;
                // B, J52, W and W1 records may sit between a payment and its Z. For example, A, B,
                // Z gives the A that Z. In A, A, Z, the first A stops at the second A and gets no
                // Z.
                if (!(registro is BankOfAmerica240SegmentoB || registro is BankOfAmerica240SegmentoJ52 || registro is BankOfAmerica240SegmentoW || registro is BankOfAmerica240SegmentoW1))
                    return null;
            }
            // Reaching the end of the array without a Z also means no authentication.
            return null;
        }

        private static BankOfAmerica240HeaderDeArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault returns null when there is no file header and throws
            // InvalidOperationException when there is more than one.
            var headerDoArquivo = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BankOfAmerica240HeaderDeArquivo)).Cast<BankOfAmerica240HeaderDeArquivo>().SingleOrDefault();
            return headerDoArquivo;
        }

        private static void PreencheHeader(BankOfAmerica240HeaderDeArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // With no file header, the account fields keep whatever the new ContaCorrente starts
            // with, and payments are still filled.
            if (headerDoArquivo == null)
                return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoBancoCompensacao;
            // TipoInscricaoEmpresa is cast straight to the enum, so a value with no matching
            // member is kept as a raw number, not rejected.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoInscricaoEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.InscricaoEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.ContaCorrente;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoVerificador;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.Convenio;
            // TipoArquivo goes through To<int>() before it is stored as the file origin code.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.TipoArquivo.To<int>();
        }
    }
}
