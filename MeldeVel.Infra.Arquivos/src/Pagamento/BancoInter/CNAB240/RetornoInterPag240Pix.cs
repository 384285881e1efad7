/*
 * Reads a Banco Inter CNAB 240 return file for PIX and other payments and turns its records into a
 * ContaCorrente that holds the paying account and a list of payment transactions. The
 * MultiRecordEngine built here calls RecordSelector on each line, which sorts the line by fixed
 * character positions into one of thirteen record classes or throws.
 * ConvertaListaDeRegistrosEmContaCorrente then takes the parsed record array, fills the account
 * from the file header and adds one transaction for each segment A, J and O record. Each
 * transaction is linked to its batch header and segment Z only through an equal LoteServico value.
 */
using System;
using FileHelpers;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240
{
    /// <summary>
    /// Return-file reader for one bank layout; line parsing is driven by the engine and selector
    /// below, and mapping works on the parsed object array.
    /// </summary>
    public class RetornoInterPag240Pix : BaseLeitorDeArquivosDeRetorno
    {
        /// <summary>
        /// The layout object is set at construction, so every instance of this reader starts with
        /// the same layout.
        /// </summary>
        public RetornoInterPag240Pix()
        {
            LayoutBancario = new InterPag240PixLayout();
        }

        /// <summary>
        /// The header is mapped before the payments, but the two steps share no values. If the
        /// array holds no file header, the account keeps its defaults and payments are still added.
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
        /// Each line can only be turned into one of the listed types, and every type that
        /// RecordSelector can return has to appear in this list.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                                         typeof(InterPag240PixHeaderArquivo),
                                         typeof(InterPag240PixHeaderDoLoteV46),
                                         typeof(InterPag240PixTrailerDoArquivo),
                                         typeof(InterPag240PixTrailerDoLote),
                                         typeof(InterPag240PixSegmentoA),
                                         typeof(InterPag240PixSegmentoB),
                                         typeof(InterPag240PixSegmentoBChavePix),
                                         typeof(InterPag240PixSegmentoC),
                                         typeof(InterPag240PixSegmentoJ),
                                         typeof(InterPag240PixSegmentoJ52),
                                         typeof(InterPag240PixSegmentoJ52ChavePix),
                                         typeof(InterPag240PixSegmentoO),
                                         typeof(InterPag240PixSegmentoZ));
        }

        /// <summary>
        /// Headers are tried first, then details, then trailers, and the first match wins. A line
        /// that fits none of them stops the whole read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var headerType))
                return headerType;

            if (ValidaDetalhes(recordString, out var detailType))
                return detailType;

            if (ValidaTrailer(recordString, out var trailerType))
                return trailerType;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// The file header needs a full eight-character prefix, while the batch header only checks
        /// indices 7 and 8 and ignores the bank code.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            // For example, a line beginning "07700000" is a file header: bank "077", batch "0000"
            // and record type '0'.
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(InterPag240PixHeaderArquivo);
                return true;
            }

            // This check runs after the file-header check and reads Substring(7, 2), so a line
            // shorter than nine characters that is not a file header throws here.
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(InterPag240PixHeaderDoLoteV46);
                return true;
            }
            
            type = null;
            return false;
        }

        /// <summary>
        /// Every detail check requires bank "077" and '3' at index 7, then looks at the segment
        /// letter at index 13. The order of the checks matters where two of them share a letter.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoB);
                return true;
            }

            // This check never overlaps with SeForSegmentoB: the text at indices 14 to 16 is
            // either blank, which gives B, or not blank, which gives BChavePix.
            if (SeForSegmentoBChavePix(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoBChavePix);
                return true;
            }

            if (SeForSegmentoC(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoC);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoJ);
                return true;
            }

            // This check must stay ahead of the J52ChavePix check, which tests only the letter and
            // the "52" and would otherwise also claim these lines.
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoJ52);
                return true;
            }

            // Only J/"52" lines whose indices 132 to 146 are not all digits reach this point. For
            // example, a line with "52" at index 17 and fifteen digits from index 132 is classed
            // J52, while one with letters in that span is classed here.
            if (SeForSegmentoJ52ChavePix(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoJ52ChavePix);
                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoO);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(InterPag240PixSegmentoZ);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Each Seg predicate reads fixed zero-based positions with Substring, so a line shorter
        /// than the highest index checked throws ArgumentOutOfRangeException instead of failing the
        /// match.
        /// </summary>
        private static bool SeforSegmentoA(string recordString) => SeForBancoInterTipoRegistro(recordString) && recordString.Substring(13, 1) == "A";

        private static bool SeForSegmentoB(string recordString) => 
            SeForBancoInterTipoRegistro(recordString) 
            && recordString.Substring(13, 1) == "B"
            && string.IsNullOrEmpty(recordString.Substring(14, 3).Trim());

        private static bool SeForSegmentoC(string recordString) => SeForBancoInterTipoRegistro(recordString) && recordString.Substring(13, 1) == "C";

        /// <summary>
        /// Every J line whose indices 17 and 18 are not "52" is a plain J, whatever follows.
        /// </summary>
        private static bool SeForSegmentoJ(string recordString) => 
            SeForBancoInterTipoRegistro(recordString) 
            && recordString.Substring(13, 1) == "J" 
            && recordString.Substring(17, 2) != "52";

        /// <summary>
        /// Besides the J and "52" tests, this check needs at least 147 characters because it reads
        /// 15 characters starting at index 132.
        /// </summary>
        private static bool SeForSegmentoJ52(string recordString) =>
            SeForBancoInterTipoRegistro(recordString)
            && recordString.Substring(13, 1) == "J"
            && recordString.Substring(17, 2) == "52"
            && recordString.Substring(132, 15).EhSomenteNumeros();

        private static bool SeForSegmentoJ52ChavePix(string recordString) =>
            SeForBancoInterTipoRegistro(recordString)
            && recordString.Substring(13, 1) == "J"
            && recordString.Substring(17, 2) == "52";

        private static bool SeForSegmentoBChavePix(string recordString) =>
            SeForBancoInterTipoRegistro(recordString)
            && recordString.Substring(13, 1) == "B"
            && !string.IsNullOrEmpty(recordString.Substring(14, 3).Trim());

        private static bool SeForSegmentoO(string recordString) => SeForBancoInterTipoRegistro(recordString) && recordString.Substring(13, 1) == "O";

        private static bool SeForSegmentoZ(string recordString) => SeForBancoInterTipoRegistro(recordString) && recordString.Substring(13, 1) == "Z";

        /// <summary>
        /// Shared gate for every detail segment: bank code "077" at indices 0 to 2 and record type
        /// '3' at index 7.
        /// </summary>
        private static bool SeForBancoInterTipoRegistro(string recordString) => recordString.Substring(0, 3) == "077" && recordString.Substring(7, 1) == "3";

        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("07700000");

        private static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 2) == "1C";

        /// <summary>
        /// The batch trailer is tried first. The two checks never overlap, because a file trailer
        /// has '9' at index 7 and the batch trailer needs '5'.
        /// </summary>
        private static bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForBancoLote(recordString))
            {
                recordSelector1 = typeof(InterPag240PixTrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(InterPag240PixTrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// Matches any line with bank "077" and '5' at index 7, whatever batch number sits between
        /// them.
        /// </summary>
        private static bool SeForBancoLote(string recordString) => recordString.Substring(0, 3) == "077" && recordString.Substring(7, 1) == "5";
        
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("07799999");

        /// <summary>
        /// The types are compared exactly, so a subclass of the header class would not be found.
        /// The result is null when there is no header, and only the first header is used when there
        /// are several.
        /// </summary>
        private static InterPag240PixHeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) =>
            (InterPag240PixHeaderArquivo) listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(c => c.GetType() == typeof(InterPag240PixHeaderArquivo));

        /// <summary>
        /// A missing header leaves the account unchanged instead of throwing.
        /// </summary>
        private static void PreencheHeader(InterPag240PixHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null)
                return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoBanco;
            // A numeric cast: any TipoDocumento value is accepted, even one that the enum does not
            // define.
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico) headerDoArquivo.TipoDocumento;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.CpfCnpj;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.NumeroContaCorrente;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.AgenciaEmpresa;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoRemessa;
        }

        /// <summary>
        /// Transactions are appended grouped by kind, all A segments first, then J, then O, so
        /// their order does not follow the order of lines in the file. Records of classes B,
        /// BChavePix, C, J52 and J52ChavePix add no transaction of their own.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These Where/Cast queries run lazily each time they are enumerated. Only the segment
            // Z list is materialized.
            var listaSegmentoA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixSegmentoA)).Cast<InterPag240PixSegmentoA>();
            var listaSegmentoB = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixSegmentoB)).Cast<InterPag240PixSegmentoB>();
            var listaSegmentoBChavePix = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixSegmentoBChavePix)).Cast<InterPag240PixSegmentoBChavePix>();
            var listaSegmentoJPix = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixSegmentoJ)).Cast<InterPag240PixSegmentoJ>();
            var listaSegmentoO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixSegmentoO)).Cast<InterPag240PixSegmentoO>();
            // Sorting by SequencialDetalhe means that the FirstOrDefault calls below pick the
            // segment Z with the lowest sequence number in a batch. For example, if batch 1 holds
            // Z records with sequence numbers 5 and 3, every payment in batch 1 gets the
            // authentication from sequence 3.
            var listaSegmentoZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixSegmentoZ)).Cast<InterPag240PixSegmentoZ>().OrderBy(x => x.SequencialDetalhe).ToList();

            // formaPagamento lives outside the loops. When a segment's batch has no matching
            // header, it keeps the value set for the previous segment, even across the A, J and O
            // loops. Before any match it stays CreditoEmContaCorrenteDoProprioBanco.
            var formaPagamento = EnumFormaDePagamento.CreditoEmContaCorrenteDoProprioBanco;

            foreach (var segmentoA in listaSegmentoA)
            {
                // The record array is scanned again for each segment. The first batch header whose
                // LoteServico equals the segment's supplies the payment method for it.
                var headerLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixHeaderDoLoteV46))
                                                                   .Cast<InterPag240PixHeaderDoLoteV46>().FirstOrDefault(x => x.LoteServico == segmentoA.LoteServico);
                if (headerLote != null)
                    formaPagamento = (EnumFormaDePagamento) headerLote.FormaLancamento;

                // The link to segment Z is by batch only, so every payment in a batch shares one
                // authentication. With no Z in the batch the authentication is an empty string.
                var segmentoZ = listaSegmentoZ.FirstOrDefault(x => x.LoteServico == segmentoA.LoteServico);
                // The real payment date is parsed with an explicit day-month-year format.
                var dataRealPagamento = segmentoA.DataRealPagamento.ConverteStringParaData("ddMMyyyy");
                
                // If the real date parses to DateTime.MinValue, the scheduled payment date is used
                // instead, so DataRealDaEfetivacaoDoPagamento is filled whenever DataPagamento
                // parses.
                if (dataRealPagamento == DateTime.MinValue)
                    dataRealPagamento = segmentoA.DataPagamento.ConverteStringParaData("ddMMyyyy");

                // Movement type and payment method are numeric enum casts, and the favoured
                // account is copied field by field from the segment, including all three check
                // digits.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                                                    {
                                                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoMovimento,
                                                        DataDePagamento = segmentoA.DataPagamento.ConverteStringParaData("ddMMyyyy"),
                                                        DataRealDaEfetivacaoDoPagamento = dataRealPagamento,
                                                        Cedente = new EntidadeBancaria {Nome = segmentoA.NomeFavorecido},
                                                        ContaFavorecido = new IdentificacaoDaContaCorrente
                                                                          {
                                                                              CodigoDoBanco = segmentoA.CodigoBancoFavorecido,
                                                                              NumeroDaAgencia = segmentoA.AgenciaFavorecido,
                                                                              DigitoVerificadorDaAgencia = segmentoA.DigitoAgenciaFavorecido,
                                                                              NumeroDaConta = segmentoA.NumeroContaFavorecido,
                                                                              DigitoVerificadorDaConta = segmentoA.DigitoContaFavorecido,
                                                                              DigitoVerificadorDaAgenciaEConta = segmentoA.DigitoAgenciaContaFavorecido
                                                                          },
                                                        ValorDoPagamento = segmentoA.ValorPagamento,
                                                        ValorRealDaEfetivacaoDoPagamento = segmentoA.ValorRealPagamento,
                                                        OcorrenciasDeRetorno = segmentoA.CodigoOcorrencias.ListaDeStringsPorGroupDe(2),
                                                        FormaDePagamento = formaPagamento,
                                                        AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancaria ?? string.Empty,
                                                        SeuNumero = segmentoA.SeuNumero
                                                    });
            }

            // Same batch-header and segment Z lookups as the A loop. The payment method carries
            // over from the A loop when this batch has no header.
            foreach (var segmentoJ in listaSegmentoJPix)
            {
                var headerLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixHeaderDoLoteV46))
                                                                   .Cast<InterPag240PixHeaderDoLoteV46>()
                                                                   .FirstOrDefault(x => x.LoteServico == segmentoJ.LoteServico);
                if (headerLote != null)
                    formaPagamento = (EnumFormaDePagamento) headerLote.FormaLancamento;

                var segmentoZ = listaSegmentoZ.FirstOrDefault(x => x.LoteServico == segmentoJ.LoteServico);
                
                // Unlike the A and O loops, DataPagamento and DataDeVencimento are assigned as
                // they come from the record without string parsing, and both ContaFavorecido and
                // NumeroDaConta get only the segment's bank code.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                                                    {
                                                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoMovimento,
                                                        DataDePagamento = segmentoJ.DataPagamento,
                                                        CodigoDeBarras = segmentoJ.CodigoDeBarras,
                                                        NomeDoFavorecido = segmentoJ.NomeBeneficiario,
                                                        DataDeVencimento = segmentoJ. DataDeVencimento,
                                                        Cedente = new EntidadeBancaria {Nome = segmentoJ.NomeBeneficiario},
                                                        ContaFavorecido = new IdentificacaoDaContaCorrente {CodigoDoBanco = segmentoJ.CodigoDoBanco},
                                                        NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                                                        ValorDoPagamento = segmentoJ.ValorPagamento,
                                                        OcorrenciasDeRetorno = segmentoJ.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                                                        FormaDePagamento = formaPagamento,
                                                        AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancaria ?? string.Empty,
                                                        SeuNumero = segmentoJ.SeuNumero
                                                    });
            }

            // Same batch-header and segment Z lookups as the loops above. Dates here are parsed
            // with ConverteStringParaData's default format, not "ddMMyyyy".
            foreach (var segmentoO in listaSegmentoO)
            {
                var headerLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(InterPag240PixHeaderDoLoteV46))
                                                                   .Cast<InterPag240PixHeaderDoLoteV46>()
                                                                   .FirstOrDefault(x => x.LoteServico == segmentoO.LoteServico);
                if (headerLote != null)
                    formaPagamento = (EnumFormaDePagamento)headerLote.FormaLancamento;

                var segmentoZ = listaSegmentoZ.FirstOrDefault(x => x.LoteServico == segmentoO.LoteServico);
                // The due date is parsed once and compared with DateTime.MinValue below to decide
                // whether to fall back.
                var dataVencimento = segmentoO.DataDeVencimento.ConverteStringParaData();

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                                                    {
                                                        TipoDeMovimento = (EnumTiposDeMovimentoGenerico) segmentoO.TipoMovimento,
                                                        DataDePagamento = segmentoO.DataPagamento.ConverteStringParaData(),
                                                        DataDeVencimento = dataVencimento == DateTime.MinValue ? segmentoO.DataPagamento.ConverteStringParaData() : dataVencimento,
                                                        Cedente = new EntidadeBancaria {Nome = segmentoO.NomeConcessionariaPagamento},
                                                        SeuNumero = segmentoO.SeuNumero,
                                                        ValorDoPagamento = segmentoO.ValorPagamento,
                                                        NossoNumero = segmentoO.NossoNumero,
                                                        OcorrenciasDeRetorno = segmentoO.CodigoOcorrencia.ListaDeStringsPorGroupDe(2),
                                                        FormaDePagamento = formaPagamento,
                                                        AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancaria ?? string.Empty
                                                    });
            }
        }
    }
}
