/*
 * Reads a CNAB 240 payment return file and turns it into a ContaCorrente with its list of payment
 * transactions. FileHelpers' MultiRecordEngine calls RecordSelector for each line, and the
 * selector chooses a record class by the bank code and by fixed character positions: record type,
 * segment letter, and layout version. ConvertaListaDeRegistrosEmContaCorrente then takes the
 * parsed records in file order. It first numbers the payment-bearing segments with one shared
 * counter, then copies the file header onto the account. Finally it builds one
 * TransacaoDePagamento per A, J, O and N2Darf segment, attaching the Z segment that follows each
 * one in the same lot. The numbering step must run before PreenchePagamentos, because Z pairing
 * compares those numbers.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240 {
    using System;
    using System.Linq;
    using FileHelpers;
    using Registros;
    using Registros.Lote1;
    using Registros.Lote2;
    using Registros.Lote3;
    using Registros.Lote4;
    using System.Collections;
    using System.Collections.Generic;
    using MeldeVel.Infra.Tipos.Extensoes;
    using Infra.Arquivos.Pagamento.CNAB240;

    /// <summary>
    /// Leitura Arquivos de Retorno BtgPag240PixLayout
    /// </summary>
    public class RetornoBtgPag240Pix: BaseLeitorDeArquivosDeRetorno
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public RetornoBtgPag240Pix()
        {
            // The layout object is stored on the base class here, before any reading takes place.
            LayoutBancario = new BtgPag240PixLayout();
        }

        /// <inheritdoc />
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // FileHelpers only lets the selector return a type registered in this list, so any new
            // selector branch needs its record class added here as well.
            return new MultiRecordEngine(
                RecordSelector,
                typeof(BtgPag240PixHeaderArquivo),
                typeof(BtgPag240PixHeaderDoLoteV012),
                typeof(BtgPag240PixHeaderDoLoteV040),
                typeof(BtgPag240PixHeaderDoLoteV046),
                typeof(BtgPag240PixTrailerDoLote),
                typeof(BtgPag240PixTrailerDoArquivo),
                typeof(BtgPag240PixSegmentoA),
                typeof(BtgPag240PixSegmentoB),
                typeof(BtgPag240PixSegmentoBChavePix),
                typeof(BtgPag240PixSegmentoC),

                typeof(BtgPag240PixSegmentoJ),
                typeof(BtgPag240PixSegmentoJ52),
                typeof(BtgPag240PixSegmentoJ52Pix),

                typeof(BtgPag240PixSegmentoO),
                typeof(BtgPag240PixSegmentoW),
                typeof(BtgPag240PixSegmentoN1Gps),
                typeof(BtgPag240PixSegmentoN2Darf),
                typeof(BtgPag240PixSegmentoN3DarfSimples),
                typeof(BtgPag240PixSegmentoN4GareSp),
                typeof(BtgPag240PixSegmentoZ)
                );
        }

        /// <summary>
        /// Tries headers, then details, then trailers, and takes the first match. The order matters
        /// because the checks are not mutually exclusive by construction. For example, the
        /// file-header test only looks at the leading characters, and it runs before any positional
        /// test.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type recordSelector;

            // The lot-header tests call Substring(13, 3), so a line that is not a file header and
            // is shorter than 16 characters throws ArgumentOutOfRangeException here, not the
            // descriptive exception below.
            if (ValidaHeaders(recordString, out recordSelector)) return recordSelector;

            if (ValidaDetalhes(recordString, out recordSelector)) return recordSelector;

            if (ValidaTrailer(recordString, out recordSelector)) return recordSelector;

            // Reached only when no header, detail or trailer rule matched. The offending line is
            // embedded in the message so the failing record can be found in the file.
            throw new Exception("Layout não identificado ou não suportado pelo sistema" +
                                $"\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Index 7 is the CNAB 240 record type and index 8 the operation. "1C" therefore marks a
        /// lot header, and indexes 13–15 hold its layout version, which picks one of three header
        /// classes.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            // A file header begins with the bank code followed by lot "0000" and record type "0",
            // hence the five zeros.
            if (SeForHeaderDoArquivo(recordString)) {
                type = typeof(BtgPag240PixHeaderArquivo);
                return true;
            }

            // "012".PadLeft(3, '0') stays "012"; the padding only changes shorter literals.
            if (SeForHeaderDoLoteV012(recordString)) {
                type = typeof(BtgPag240PixHeaderDoLoteV012);
                return true;
            }

            // "40" is padded to "040" before it is compared with the three version characters.
            if (SeForHeaderDoLoteV040(recordString)) {
                type = typeof(BtgPag240PixHeaderDoLoteV040);
                return true;
            }

            if (SeForHeaderDoLoteV046(recordString)) {
                type = typeof(BtgPag240PixHeaderDoLoteV046);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// With a three-digit bank code such as 208, this matches lines starting "20800000".
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith($"{ContaCorrente.CodigoDoBanco}00000");

        /// <summary>
        /// Both conditions must hold: "1C" at indexes 7–8 and the version at 13–15.
        /// </summary>
        private bool SeForHeaderDoLoteV012(string recordString) =>
            recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "012".PadLeft(3, '0');

        private bool SeForHeaderDoLoteV040(string recordString) =>
            recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "40".PadLeft(3, '0');

        private bool SeForHeaderDoLoteV046(string recordString) =>
            recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "046".PadLeft(3, '0');

        private bool SeForHeaderDoLoteV045(string recordString) =>
            recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "045".PadLeft(3, '0');

        /// <summary>
        /// Index 13 is the segment letter of a detail record. Where two classes share a letter, the
        /// extra checks split them: the three characters after the letter for B, and the register
        /// code at indexes 17–18 for J. The first true test wins.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoA);
                return true;
            }

            // A plain B segment has indexes 14–16 blank or spaces, because Trim reduces "   " to
            // empty.
            if (SeForSegmentoB(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoB);
                return true;
            }

            // This is the exact complement of the test above, so every B line maps to one of the
            // two B classes.
            if (SeForSegmentoBChavePix(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoBChavePix);
                return true;
            }

            // A J line whose indexes 17–18 are not "52" is a main J segment. One with "52" goes to
            // the J52 class in the next test, since that test runs first among the two "52"
            // checks.
            if (SeForSegmentoJ(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoJ);
                return true;
            }

            if (SeForSegmentoJ52(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoJ52);
                return true;
            }

            if (SeForSegmentoJ52Pix(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoJ52Pix);
                return true;
            }

            if (SeForSegmentoO(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoO);
                return true;
            }

            if (SeForSegmentoW(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoW);
                return true;
            }
            
            if (SeForSegmentoZ(recordString)) {
                type1 = typeof(BtgPag240PixSegmentoZ);
                return true;
            }
            
            type1 = null;
            return false;
        }

        /// <summary>
        /// Any detail line with "A" at index 13 is accepted; no further field is checked.
        /// </summary>
        private bool SeforSegmentoA(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";

        private bool SeForSegmentoB(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B" && string.IsNullOrEmpty(recordString.Substring(14, 3).Trim());

        private bool SeForSegmentoBChavePix(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B" && !string.IsNullOrEmpty(recordString.Substring(14, 3).Trim());

        private bool SeForSegmentoJ(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";

        private bool SeForSegmentoJ52(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";

        private bool SeForSegmentoJ52Pix(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";

        private bool SeForSegmentoG(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "G";

        private bool SeForSegmentoH(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "H";

        private bool SeForSegmentoO(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";

        private bool SeForSegmentoW(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";

        private bool SeForSegmentoZ(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";

        private bool SeForSegmentoY2(string recordString) =>
            SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Y" && recordString.Substring(17, 2) == "02";

        /// <summary>
        /// A detail line starts with the expected bank code and has "3" as its record type at index
        /// 7.
        /// </summary>
        private bool SeForTipoDeRegistroDetalhe(string recordString) => 
            recordString.StartsWith(ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// Lot trailers have record type "5" and file trailers "9", both at index 7.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString)) {
                recordSelector1 = typeof(BtgPag240PixTrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString)) {
                recordSelector1 = typeof(BtgPag240PixTrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// Compares the first three characters exactly with the bank code, rather than using
        /// StartsWith as the other checks do.
        /// </summary>
        private bool SeForTrailerDoLote(string recordString) => recordString.Substring(0,3) == ContaCorrente.CodigoDoBanco && recordString.Substring(7, 1) == "5";

        /// <summary>
        /// Because of the ?? "", a null bank code makes StartsWith("") true, so then only the "9"
        /// at index 7 decides.
        /// </summary>
        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith(ContaCorrente.CodigoDoBanco??"") && recordString.Substring(7, 1).Contains("9");

        /// <inheritdoc />
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // A fresh account is built for each call; nothing read from the file is kept on this
            // instance.
            var contaCorrente = new ContaCorrente();

            // SingleOrDefault yields null when no file header was parsed and throws
            // InvalidOperationException if there is more than one.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            // A single counter runs across A, J, O, N2Darf and Z records in file order. Each
            // payment segment and the Z records that follow it therefore get increasing,
            // comparable numbers. For example, A, Z, A, Z yields 1, 2, 3, 4.
            var numeroSequenciaoPagamento = 1;
            // The continue inside each case only moves to the next record; any record type not
            // listed keeps its Sequencia unchanged.
            foreach (var registro in listaDeRegistrosDoArquivoDeRetorno) {
                switch (registro) {
                    case BtgPag240PixSegmentoA segmentoA: {
                        segmentoA.Sequencia = numeroSequenciaoPagamento;
                        ++numeroSequenciaoPagamento;
                        continue;
                    }
                    case BtgPag240PixSegmentoJ segmentoJ: {
                        segmentoJ.Sequencia = numeroSequenciaoPagamento;
                        ++numeroSequenciaoPagamento;
                        continue; 
                    }
                    case BtgPag240PixSegmentoO segmentoO: {
                        segmentoO.Sequencia = numeroSequenciaoPagamento;
                        ++numeroSequenciaoPagamento;
                        continue;
                    }
                    case BtgPag240PixSegmentoN2Darf segmentoN: {
                        segmentoN.Sequencia = numeroSequenciaoPagamento;
                        ++numeroSequenciaoPagamento;
                        continue;
                    }
                    case BtgPag240PixSegmentoZ segmentoZ: {
                        segmentoZ.Sequencia = numeroSequenciaoPagamento;
                        ++numeroSequenciaoPagamento;
                        continue; 
                    }
                }
            }

            // Returns without effect when the header is null, leaving the account's identification
            // as newly constructed.
            PreencheHeader(headerDoArquivo, contaCorrente);

            // Must come after the numbering loop, because the Z lookup for each payment relies on
            // the Sequencia values assigned there.
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        /// <summary>
        /// Payments are added grouped by kind: all A segments, then J, then O, then N2Darf. They
        /// are not interleaved in file order. Each loop finds its lot header by CodigoDoLote and
        /// pairs its segment with a Z record.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            // These queries are deferred. listaSegmentoA and the others are re-enumerated over the
            // full record array on every FirstOrDefault inside the loops below.
            var listaSegmentoA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixSegmentoA)).Cast<BtgPag240PixSegmentoA>();
            var listaSegmentoJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixSegmentoJ)).Cast<BtgPag240PixSegmentoJ>();
            var listaSegmentoO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixSegmentoO)).Cast<BtgPag240PixSegmentoO>();
            var listaSegmentoN = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixSegmentoN2Darf)).Cast<BtgPag240PixSegmentoN2Darf>();
            // The Z list is materialised and ordered by the record's own sequential number, so
            // FirstOrDefault below returns the lowest-numbered Z among those that qualify.
            var listaSegmentoZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixSegmentoZ)).Cast<BtgPag240PixSegmentoZ>().ToList().OrderBy(x=>x.NumeroSequencialDoRegistro).ToList();

            // This variable is shared by all four loops and is only overwritten when a matching
            // lot header is found. A payment with no header for its lot gets whatever value was
            // set last, or the enum default if none has been set.
            var formaDePagamento = default(EnumFormaDePagamento);

            foreach (var segmentoA in listaSegmentoA)
            {
                // A segments take their payment form from V046 lot headers with the same lot code.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixHeaderDoLoteV046)).Cast<BtgPag240PixHeaderDoLoteV046>().FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                if (headerDoLote != null) { formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento; }

                // Sequencia values increase in file order, so the first A with a higher number is
                // the next A. A result of 0 means this is the last A.
                var sequenciaProximoSegmentoA = (listaSegmentoA.FirstOrDefault(l => l.Sequencia > segmentoA.Sequencia)?.Sequencia ?? 0);
                // For A=1, Z=2, A=3, Z=4 in one lot: the first A has next A 3 and picks Z 2; the
                // second has next A 0 and picks Z 4. A missing Z leaves both authentication fields
                // empty.
                var segmentoZ = listaSegmentoZ.FirstOrDefault(z => z.CodigoDoLote == segmentoA.CodigoDoLote && z.Sequencia > segmentoA.Sequencia && (z.Sequencia < sequenciaProximoSegmentoA || sequenciaProximoSegmentoA == 0));

                // For A segments the due date is filled with the payment date. Both
                // ContaFavorecido and NumeroDaConta receive only the segment's bank code.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (Infra.Arquivos.Pagamento.Enums.EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new Infra.Arquivos.Bancos.EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido,
                    },
                    ContaFavorecido = new Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },
                    NumeroDaConta = new Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    ProtocoloDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // J segments follow the same pairing as A, but they take the payment form from V040
            // lot headers and bound the Z search by the next J rather than the next A.
            foreach (var segmentoJ in listaSegmentoJ)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixHeaderDoLoteV040)).Cast<BtgPag240PixHeaderDoLoteV040>().FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);
                if (headerDoLote != null) { formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento; }

                var sequenciaProximoSegmentoJ = (listaSegmentoJ.FirstOrDefault(l => l.Sequencia > segmentoJ.Sequencia)?.Sequencia ?? 0);
                // A Z record numbered after the next J is excluded, so each J gets at most the Z
                // lying between it and the following J in its lot.
                var segmentoZProximoDoMesmoLote = listaSegmentoZ.FirstOrDefault(z => z.CodigoDoLote == segmentoJ.CodigoDoLote && z.Sequencia > segmentoJ.Sequencia && (z.Sequencia < sequenciaProximoSegmentoJ || sequenciaProximoSegmentoJ == 0));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (Infra.Arquivos.Pagamento.Enums.EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new Infra.Arquivos.Bancos.EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeDoFavorecido,
                    },
                    ContaFavorecido = new Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },
                    NumeroDaConta = new Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco,
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZProximoDoMesmoLote?.AutenticacaoEletronicaDoPagamento ?? "",
                    ProtocoloDoPagamento = segmentoZProximoDoMesmoLote?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
            
            // O segments use V012 lot headers. Their names, document numbers and amount come from
            // fields specific to the O layout.
            foreach (var segmentoO in listaSegmentoO)
            {
                // The header list is rebuilt from the full record array for every O segment.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixHeaderDoLoteV012)).Cast<BtgPag240PixHeaderDoLoteV012>().FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);
                if (headerDoLote != null) { formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento; }

                var sequenciaProximoSegmentoO = (listaSegmentoO.FirstOrDefault(l => l.Sequencia > segmentoO.Sequencia)?.Sequencia ?? 0);
                var segmentoZ = listaSegmentoZ.FirstOrDefault(z => z.CodigoDoLote == segmentoO.CodigoDoLote && z.Sequencia > segmentoO.Sequencia && (z.Sequencia < sequenciaProximoSegmentoO || sequenciaProximoSegmentoO == 0));

                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (Infra.Arquivos.Pagamento.Enums.EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento.To<int>(),
                    DataDePagamento = segmentoO.DataDoPagamento,
                    DataDeVencimento = segmentoO.DataDoVencimento,
                    Cedente = new Infra.Arquivos.Bancos.EntidadeBancaria
                    {
                        Nome = segmentoO.NomeDaConcessionariaOuOrgao,
                    },
                    ContaFavorecido = new Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco,
                    },
                    NumeroDaConta = new Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco,
                    },
                    SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoO.ValorAPagar,
                    NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    ProtocoloDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            // N2Darf segments also use V012 lot headers and the same Z pairing, bounded by the
            // next N2Darf.
            foreach (var segmentoN in listaSegmentoN)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixHeaderDoLoteV012)).Cast<BtgPag240PixHeaderDoLoteV012>().FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote);
                if (headerDoLote != null) { formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento; }

                var sequenciaProximosegmentoN = (listaSegmentoN.FirstOrDefault(l => l.Sequencia > segmentoN.Sequencia)?.Sequencia ?? 0);
                var segmentoZ = listaSegmentoZ.FirstOrDefault(z => z.CodigoDoLote == segmentoN.CodigoDoLote && z.Sequencia > segmentoN.Sequencia && (z.Sequencia < sequenciaProximosegmentoN || sequenciaProximosegmentoN == 0));

                // Unlike the other loops, TipoDeMovimento is cast straight to the generic enum
                // here, without the To<int>() conversion.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (Infra.Arquivos.Pagamento.Enums.EnumTiposDeMovimentoGenerico)segmentoN.TipoDeMovimento,
                    DataDePagamento = segmentoN.DataDoPagamento,
                    DataDeVencimento = segmentoN.DataVencimento,
                    Cedente = new Infra.Arquivos.Bancos.EntidadeBancaria
                    {
                        Nome = segmentoN.Contribuinte,
                    },
                    ContaFavorecido = new Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco,
                    },
                    NumeroDaConta = new Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco,
                    },
                    SeuNumero = segmentoN.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN.ValorDoPagamento,
                    NossoNumero = segmentoN.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    ProtocoloDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
        }

        /// <summary>
        /// Filters by exact runtime type, so any subclass of the header class would not be found.
        /// </summary>
        private static BtgPag240PixHeaderArquivo BuscaHeaderDoArquivo(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BtgPag240PixHeaderArquivo))
                .Cast<BtgPag240PixHeaderArquivo>().SingleOrDefault();

        /// <summary>
        /// Copies the company's registration, name, agency, account, check digits and agreement
        /// from the file header onto the account's payer and account identification.
        /// </summary>
        private static void PreencheHeader(BtgPag240PixHeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // Without a file header the account keeps the values it was constructed with.
            if (headerDoArquivo == null) return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            // The return/remittance code is converted to int with the To extension before it is
            // stored as the file's origin code.
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno.To<int>();
        }
    }
}
