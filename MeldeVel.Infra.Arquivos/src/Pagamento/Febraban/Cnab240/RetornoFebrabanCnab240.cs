/*
 * Reads a FEBRABAN CNAB 240 return file and turns it into a ContaCorrente that holds the file's
 * account data and a list of payment transactions. CrieEngineDeGeracaoDoArquivo builds a
 * FileHelpers MultiRecordEngine whose RecordSelector picks the record class for each line from
 * fixed positions: bank code, record type, operation, layout version and segment letter.
 * ConvertaListaDeRegistrosEmContaCorrente then numbers the A, J, O, N2 and Z segments with one
 * shared counter in file order and copies the file header into the account. PreenchePagamentos
 * builds one TransacaoDePagamento per payment segment, taking the payment form from its lot header
 * and the authentication from the Z segment that follows it. The numbering must run first, because
 * the Z lookup compares those numbers.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240
{
    public class RetornoFebrabanCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoFebrabanCnab240()
        {
            // The layout object is set in the constructor, so the base class has it before any
            // reading method runs.
            LayoutBancario = new FebrabanCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {

            // FileHelpers asks the RecordSelector delegate which type to use for each line, and
            // the type it returns must be one of those listed here. The order of this list plays
            // no part in matching.
            return new MultiRecordEngine(
            new RecordTypeSelector(RecordSelector),
            typeof(Registros.Febraban240HeaderArquivo),
             typeof(Registros.Febraban240TrailerDoArquivo),
             typeof(Registros.Febraban240TrailerDoLote),
            //Lotes
            typeof(Registros.Lote2.Febraban240HeaderDoLoteV040),//Pagamento Fornecedores
            typeof(Registros.Lote1.Febraban240HeaderDoLoteV046),//Pagamento Fornecedores
            typeof(Registros.Lote3.Febraban240HeaderDoLoteV012),//Pagamento Concessionárias
            typeof(Registros.Lote1.Febraban240HeaderDoLoteV045),//Pagamento Contas Diversas
            //Segmentos de Detalhe
            typeof(Registros.Lote1.Febraban240SegmentoA),
            typeof(Registros.Lote1.Febraban240SegmentoB),
            typeof(Registros.Lote1.Febraban240SegmentoC),//Estorno
            typeof(Registros.Lote2.Febraban240SegmentoJ),
            typeof(Registros.Lote2.Febraban240SegmentoJ52),
            typeof(Registros.Lote2.Febraban240SegmentoJ52Pix),
            typeof(Registros.Lote3.Febraban240SegmentoO),
            typeof(Registros.Lote4.Febraban240SegmentoW),
            typeof(Registros.Lote4.Febraban240SegmentoN1Gps),
            typeof(Registros.Lote4.Febraban240SegmentoN2Darf),
            typeof(Registros.Lote4.Febraban240SegmentoN3DarfSimples),
            typeof(Registros.Lote4.Febraban240SegmentoN4GareSp),
            typeof(Registros.Febraban240SegmentoZ),
            //DDA
            typeof(DdaRegistroHeaderLote),
            typeof(DdaDetalheLoteSegmentoG),
            typeof(DdaDetalheLoteSegmentoH),
            typeof(DdaDetalheLoteSegmentoY),
            typeof(DdaRegistroTrailerLote)
            );
        }
        /// <summary>
        /// Called by FileHelpers once per line. Headers are tried first, then details, then
        /// trailers, and the first check that matches decides the type. A line that matches nothing
        /// stops the whole read with an exception quoting the line, so an unknown segment letter or
        /// layout version is never skipped silently. The positional checks call Substring, so a
        /// line shorter than the offset being read throws ArgumentOutOfRangeException instead.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {

            // The out variable declared in the first call is reused by the two calls after it.
            if (ValidaHeaders(recordString, out Type recordSelector)) return recordSelector;
            if (ValidaDetalhes(recordString, out recordSelector)) return recordSelector;
            if (ValidaTrailer(recordString, out recordSelector)) return recordSelector;

            throw new Exception("Layout não identificado ou não suportado pelo sistema" +
            "\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// After the file header, each lot header check pairs positions 7–8 (record type '1' plus
        /// the operation letter, 'C' for payment lots and 'I' for the DDA lot) with the layout
        /// version at positions 13–15. Each pair is distinct, so the order of the lot checks does
        /// not change the result. Unlike the file header test, these checks do not look at the bank
        /// code.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Registros.Febraban240HeaderArquivo);
                return true;
            }
            else if (SeForHeaderDoLoteV012(recordString))
            {
                type = typeof(Registros.Lote3.Febraban240HeaderDoLoteV012);
                return true;
            }
            else if (SeForHeaderDoLoteDda(recordString))
            {
                type = typeof(DdaRegistroHeaderLote);
                return true;
            }

            else if (SeForHeaderDoLoteV040(recordString))
            {
                type = typeof(Registros.Lote2.Febraban240HeaderDoLoteV040);
                return true;
            }
            else if (SeForHeaderDoLoteV046(recordString))
            {
                type = typeof(Registros.Lote1.Febraban240HeaderDoLoteV046);
                return true;
            }
            else if (SeForHeaderDoLoteV045(recordString))
            {
                type = typeof(Registros.Lote1.Febraban240HeaderDoLoteV045);
                return true;
            }
            else
            {
                // Assigning null and returning false lets RecordSelector go on to the detail
                // checks.
                type = null;
                return false;
            }


        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            // Bank code at positions 0–2, then lot '0000' and record type '0'. Example: with bank
            // code '001' the line must start with '00100000'.
            return recordString.StartsWith($"{ContaCorrente.CodigoDoBanco}00000");
        }
        private bool SeForHeaderDoLoteV012(string recordString)
        {
            // PadLeft leaves a literal that already has three characters unchanged, so the version
            // compared is simply '012'.
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == @"012".PadLeft(3, '0');
        }
        private bool SeForHeaderDoLoteDda(string recordString)
        {
            // '22' padded to three digits becomes '022'. The operation letter here is 'I', which
            // keeps this header apart from the 'C' payment headers.
            return recordString.Substring(7, 2) == "1I" && recordString.Substring(13, 3) == @"22".PadLeft(3, '0');
        }

        private bool SeForHeaderDoLoteV040(string recordString)
        {
            // '40' is padded to '040', which is the version at positions 13–15.
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == @"40".PadLeft(3, '0');
        }

        private bool SeForHeaderDoLoteV046(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == @"046".PadLeft(3, '0');
        }

        private bool SeForHeaderDoLoteV045(string recordString)
        {
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == @"045".PadLeft(3, '0');
        }

        /// <summary>
        /// Every detail check first requires the bank code prefix and record type '3' at position
        /// 7, then reads the segment letter at position 13. J and Y also read positions 17–18: a J
        /// line with '52' there goes to the J52 type and any other J line to plain J, while Y is
        /// accepted only with '02'. Segment letters without a rule here, or a Y line with another
        /// code, fall through to the trailer checks and then to the exception.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Registros.Lote1.Febraban240SegmentoA);
                return true;
            }
            else if (SeForSegmentoB(recordString))
            {
                type1 = typeof(Registros.Lote1.Febraban240SegmentoB);
                return true;
            }
            else if (SeForSegmentoC(recordString))
            {
                type1 = typeof(Registros.Lote1.Febraban240SegmentoC);
                return true;
            }
            else if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Registros.Lote2.Febraban240SegmentoJ);
                return true;
            }
            else if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Registros.Lote2.Febraban240SegmentoJ52);
                return true;
            }
            else if (SeForSegmentoJ52Pix(recordString))
            {
                type1 = typeof(Registros.Lote2.Febraban240SegmentoJ52Pix);
                return true;
            }
            else if (SeForSegmentoG(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoG);
                return true;
            }
            else if (SeForSegmentoH(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoH);
                return true;
            }
            else if (SeForSegmentoO(recordString))
            {
                type1 = typeof(Registros.Lote3.Febraban240SegmentoO);
                return true;
            }
            else if (SeForSegmentoY2(recordString))
            {
                type1 = typeof(DdaDetalheLoteSegmentoY);
                return true;
            }

            else if (SeForSegmentoW(recordString))
            {
                type1 = typeof(Registros.Lote4.Febraban240SegmentoW);
                return true;
            }
            else if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(Registros.Febraban240SegmentoZ);
                return true;
            }
            else
            {
                type1 = null;
                return false;
            }
        }

        private bool SeforSegmentoA(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }
        private bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }
        private bool SeForSegmentoC(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "C";
        }
        private bool SeForSegmentoJ(string recordString)
        {
            // Example: a J line whose positions 17–18 read '52' fails here and is taken by
            // SeForSegmentoJ52 instead.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        }
        private bool SeForSegmentoJ52(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        private bool SeForSegmentoJ52Pix(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        private bool SeForSegmentoG(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "G";
        }
        private bool SeForSegmentoH(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "H";
        }
        private bool SeForSegmentoO(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";
        }

        private bool SeForSegmentoW(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";
        }
        private bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
        }

        private bool SeForSegmentoY2(string recordString)
        {
            // Only the Y variant with '02' at positions 17–18 is recognised. Other Y lines are not
            // matched by any detail rule.
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Y" && recordString.Substring(17, 2) == "02";
        }
        private bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            // Shared gate for every segment check. The line must start with
            // ContaCorrente.CodigoDoBanco and carry record type '3', so detail lines with another
            // bank prefix match no detail rule.
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1) == "3";
        }

        /// <summary>
        /// Lot trailers carry record type '5' at position 7 and the file trailer carries '9'. The
        /// generic lot trailer is tested before the DDA one.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(Registros.Febraban240TrailerDoLote);
                return true;
            }
            else if (SeForTrailerDoLoteDda(recordString))
            {
                recordSelector1 = typeof(DdaRegistroTrailerLote);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(Registros.Febraban240TrailerDoArquivo);
                return true;
            }
            else
            {
                recordSelector1 = null;
                return false;
            }
        }

        private bool SeForTrailerDoLote(string recordString)
        {
            // Compares exactly the first three characters with the bank code, so this check only
            // matches when the code is three characters long.
            return recordString.Substring(0, 3) == ContaCorrente.CodigoDoBanco && recordString.Substring(7, 1) == "5";
        }
        private bool SeForTrailerDoLoteDda(string recordString)
        {
            // Adds the condition that the character at index 59 is a space.
            return recordString.Substring(0, 3) == ContaCorrente.CodigoDoBanco && recordString.Substring(7, 1) == "5" && recordString.Substring(59, 1).Equals(" ");
        }
        private bool SeForTrailerDoArquivo(string recordString)
        {
            // Contains on a one-character substring works here as an equality test against '9'.
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco ?? "") && recordString.Substring(7, 1).Contains(@"9");
        }

        /// <summary>
        /// The three steps run in a fixed order: numbering, then the header, then the payments.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ContaCorrente contaCorrente = new ContaCorrente();
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            // One counter shared by the A, J, O, N2 and Z segments and assigned in file order.
            // Because Z segments draw from the same counter, a Z that follows a payment gets a
            // number between that payment's number and the next payment's. Example: records A, B,
            // Z, A, Z get 1, nothing, 2, 3 and 4, so the first A pairs with Z 2 and the second
            // with Z 4. Other record types are not numbered.
            int sequenciaDoSegmentoA = 1;
            foreach (var registro in listaDeRegistrosDoArquivoDeRetorno)
            {
                // The type patterns here also match subclasses, while PreenchePagamentos selects
                // by exact GetType comparison.
                if (registro is Registros.Lote1.Febraban240SegmentoA segmentoA)
                {
                    segmentoA.Sequencia = sequenciaDoSegmentoA;
                    sequenciaDoSegmentoA++;
                }
                else
                if (registro is Registros.Lote2.Febraban240SegmentoJ segmentoJ)
                {
                    segmentoJ.Sequencia = sequenciaDoSegmentoA;
                    sequenciaDoSegmentoA++;
                }
                else
                if (registro is Registros.Lote3.Febraban240SegmentoO segmentoO)
                {
                    segmentoO.Sequencia = sequenciaDoSegmentoA;
                    sequenciaDoSegmentoA++;
                }
                else
                if (registro is Registros.Lote4.Febraban240SegmentoN2Darf segmentoN)
                {
                    segmentoN.Sequencia = sequenciaDoSegmentoA;
                    sequenciaDoSegmentoA++;
                }
                else
                if (registro is Registros.Febraban240SegmentoZ segmentoZ)
                {
                    segmentoZ.Sequencia = sequenciaDoSegmentoA;
                    sequenciaDoSegmentoA++;
                }
            }

            // PreencheHeader does nothing when the file has no header record, but the payments are
            // still filled.
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // These queries are deferred. Each one runs again over the whole array every time it
            // is enumerated, including the per-segment lookups for the next segment inside the
            // loops. The exact GetType comparison leaves out subclasses of the record types.
            var segmentosAFev = from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote1.Febraban240SegmentoA) select (Registros.Lote1.Febraban240SegmentoA)c;
            var segmentosJFev = from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote2.Febraban240SegmentoJ) select (Registros.Lote2.Febraban240SegmentoJ)c;
            var segmentosOCon = from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote3.Febraban240SegmentoO) select (Registros.Lote3.Febraban240SegmentoO)c;
            var segmentosNCon = from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote4.Febraban240SegmentoN2Darf) select (Registros.Lote4.Febraban240SegmentoN2Darf)c;


            // The Z segments are materialised once and ordered by their record sequence field.
            // When several Z segments fit a payment's window, the one with the lowest
            // NumeroSequencialDoRegistro is taken.
            var segmentosZ = (from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Febraban240SegmentoZ) select (Registros.Febraban240SegmentoZ)c).OrderBy(x => x.NumeroSequencialDoRegistro).ToList();


            // Declared outside all four loops. When a segment's lot header is not found, the value
            // from the previous segment is reused, even one handled by an earlier loop. It keeps
            // the enum default only until a header is first found.
            EnumFormaDePagamento formaDePagamento = default(EnumFormaDePagamento);

            //Trata fornecedores
            foreach (var segmentoA in segmentosAFev)
            {

                // The lot header is looked up by lot code. V046 headers are searched first, then
                // V045 headers.
                var headerDoLote = (from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote1.Febraban240HeaderDoLoteV046) select (Registros.Lote1.Febraban240HeaderDoLoteV046)c).FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                var headerDoLoteV045 = (from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote1.Febraban240HeaderDoLoteV045) select (Registros.Lote1.Febraban240HeaderDoLoteV045)c).FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }
                else if (headerDoLoteV045 != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)headerDoLoteV045.FormaDePagamento;
                }

                // segmentosAFev yields A segments in file order with rising Sequencia, so the
                // first one with a larger number is the next A. The value 0 marks the last A and
                // removes the upper bound of the Z search. J, O or N2 segments between two A
                // segments do not narrow that bound.
                var segmentoAProx = segmentosAFev.FirstOrDefault(l => l.Sequencia > segmentoA.Sequencia);
                decimal sequenciaProximoSegmentoA = segmentoAProx?.Sequencia ?? 0;

                // The Z must share the lot code and lie strictly between this A and the next A.
                // Example: with A=1, Z=2 and A=3, the first A gets the window (1,3) and so Z 2.
                // The second A has no successor, so any Z of its lot numbered above 3 qualifies.
                var trailerSegmentoZ = segmentosZ.FirstOrDefault(z => z.CodigoDoLote == segmentoA.CodigoDoLote && z.Sequencia > segmentoA.Sequencia && (z.Sequencia < sequenciaProximoSegmentoA || sequenciaProximoSegmentoA == 0));

                // For A segments, DataDoPagamento fills both the payment and the due date, and the
                // same bank code goes into ContaFavorecido and NumeroDaConta. TipoDeMovimento goes
                // through To<int>() before the enum cast. With no matching Z, the authentication
                // and the protocol become empty strings.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new EntidadeBancaria()
                    {
                        Nome = segmentoA.NomeDoFavorecido,
                    },

                    ContaFavorecido = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },

                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = trailerSegmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    ProtocoloDoPagamento = trailerSegmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            //Trata fornecedores
            foreach (var segmentoJ in segmentosJFev)
            {

                // J segments take the payment form only from a V040 header with the same lot code.
                // Otherwise the value carried over from the previous segment applies.
                var headerDoLote = (from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote2.Febraban240HeaderDoLoteV040) select (Registros.Lote2.Febraban240HeaderDoLoteV040)c).FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }

                // Same successor rule as for A, applied to J segments only. The value 0 means this
                // is the last J in the file.
                var segmentoJProx = segmentosJFev.FirstOrDefault(l => l.Sequencia > segmentoJ.Sequencia);
                decimal sequenciaProximoSegmentoJ = segmentoJProx?.Sequencia ?? 0;

                var trailerSegmentoZ = segmentosZ.FirstOrDefault(z => z.CodigoDoLote == segmentoJ.CodigoDoLote && z.Sequencia > segmentoJ.Sequencia && (z.Sequencia < sequenciaProximoSegmentoJ || sequenciaProximoSegmentoJ == 0));

                // Unlike the A mapping, the due date here comes from the J segment's own
                // DataDeVencimento.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria()
                    {
                        Nome = segmentoJ.NomeDoFavorecido,
                    },

                    ContaFavorecido = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },

                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = trailerSegmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    ProtocoloDoPagamento = trailerSegmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            //Trata concessionarias
            foreach (var segmentoO in segmentosOCon)
            {

                // O segments look up the V012 header of their lot.
                var headerDoLote = (from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote3.Febraban240HeaderDoLoteV012) select (Registros.Lote3.Febraban240HeaderDoLoteV012)c).FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }

                // Same successor rule as for A and J, applied to O segments only.
                var segmentoOProx = segmentosOCon.FirstOrDefault(l => l.Sequencia > segmentoO.Sequencia);
                decimal sequenciaProximoSegmentoO = segmentoOProx?.Sequencia ?? 0;

                var trailerSegmentoZ = segmentosZ.FirstOrDefault(z => z.CodigoDoLote == segmentoO.CodigoDoLote && z.Sequencia > segmentoO.Sequencia && (z.Sequencia < sequenciaProximoSegmentoO || sequenciaProximoSegmentoO == 0));

                // The concessionária or body name becomes the Cedente. The company's and the
                // bank's document numbers fill SeuNumero and NossoNumero, and ValorAPagar is the
                // amount.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoO.DataDoPagamento,
                    DataDeVencimento = segmentoO.DataDoVencimento,
                    Cedente = new EntidadeBancaria()
                    {
                        Nome = segmentoO.NomeDaConcessionariaOuOrgao,
                    },

                    ContaFavorecido = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco,
                    },

                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco,
                    },
                    SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoO.ValorAPagar,
                    NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = trailerSegmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    ProtocoloDoPagamento = trailerSegmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            //Trata contas
            foreach (var segmentoN in segmentosNCon)
            {

                // N2 segments search the same V012 header type as the O segments, matched by lot
                // code.
                var headerDoLote = (from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Lote3.Febraban240HeaderDoLoteV012) select (Registros.Lote3.Febraban240HeaderDoLoteV012)c).FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote);
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }

                // Same successor rule as for the other loops, applied to N2 segments only.
                var segmentoNProx = segmentosNCon.FirstOrDefault(l => l.Sequencia > segmentoN.Sequencia);
                decimal sequenciaProximosegmentoN = segmentoNProx?.Sequencia ?? 0;

                var trailerSegmentoZ = segmentosZ.FirstOrDefault(z => z.CodigoDoLote == segmentoN.CodigoDoLote && z.Sequencia > segmentoN.Sequencia && (z.Sequencia < sequenciaProximosegmentoN || sequenciaProximosegmentoN == 0));

                // TipoDeMovimento is cast directly to the enum here, without the To<int>()
                // conversion the other three mappings use. The contributor name becomes the
                // Cedente.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoN.TipoDeMovimento,
                    DataDePagamento = segmentoN.DataDoPagamento,
                    DataDeVencimento = segmentoN.DataVencimento,
                    Cedente = new EntidadeBancaria()
                    {
                        Nome = segmentoN.Contribuinte,
                    },

                    ContaFavorecido = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco,
                    },

                    NumeroDaConta = new IdentificacaoDaContaCorrente()
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco,
                    },
                    SeuNumero = segmentoN.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN.ValorDoPagamento,
                    NossoNumero = segmentoN.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = trailerSegmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    ProtocoloDoPagamento = trailerSegmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

        }

        /// <summary>
        /// SingleOrDefault returns null when the file has no header record and throws
        /// InvalidOperationException when it has more than one.
        /// </summary>
        private static Registros.Febraban240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return (from c in listaDeRegistrosDoArquivoDeRetorno where c.GetType() == typeof(Registros.Febraban240HeaderArquivo) select (Registros.Febraban240HeaderArquivo)c).SingleOrDefault();
        }

        private static void PreencheHeader(Registros.Febraban240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // With no header, the account keeps the values set by new ContaCorrente().
            if (headerDoArquivo == null) return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            // The remessa/retorno code field is converted with To<int>() before it is stored.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno.To<int>();
        }
    }
}
