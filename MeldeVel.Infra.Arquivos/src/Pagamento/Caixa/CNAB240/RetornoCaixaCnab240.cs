/*
 * Parses CNAB 240 return files whose records carry bank code 104 and turns them into one
 * ContaCorrente with a TransacaoDePagamento for each payment detail. FileHelpers'
 * MultiRecordEngine reads each line and asks RecordSelector which record class to build, judged by
 * characters at fixed positions: headers first, then detail segments, then trailers, and an
 * unmatched line raises an exception. ConvertaListaDeRegistrosEmContaCorrente then takes the
 * parsed record array and copies the file header into the account. For each batch header it
 * collects that batch's A, J, O and N records and pairs each one with a following B or Z record by
 * sequence number within the batch. Payments are appended grouped by kind (A, then J, then O, then
 * the two N kinds), not in file order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    /// <summary>
    /// Two base members are overridden here: the engine factory decides how lines become typed
    /// records, and the conversion hook decides how those records become payments.
    /// </summary>
    public class RetornoCaixaCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoCaixaCnab240() { LayoutBancario = new CaixaCnab240Layout(); }

        /// <summary>
        /// Every type RecordSelector can return has to appear in this list, because the engine only
        /// builds record classes it was given; adding a segment means adding both a check below and
        /// a typeof here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
            new RecordTypeSelector(RecordSelector),
            typeof(Caixa240HeaderArquivo), typeof(Caixa240HeaderLote), typeof(Caixa240SegmentoA),
            typeof(Caixa240SegmentoB), typeof(Caixa240SegmentoG), typeof(Caixa240SegmentoH),
            typeof(Caixa240SegmentoJ), typeof(Caixa240SegmentoJ52), typeof(Caixa240SegmentoJ52ChavePix),
            typeof(Caixa240SegmentoO), typeof(Caixa240SegmentoW1), typeof(Caixa240SegmentoY),
            typeof(Caixa240SegmentoZ), typeof(Caixa240TrailerDoLote), typeof(Caixa240TrailerDoArquivo),
            typeof(Caixa240SegmentoN2Darf), typeof(Caixa240SegmentoN1Gps)
        );

        /// <summary>
        /// Called by the engine once per line. The three groups cannot overlap, since they need
        /// different characters at position 7 (0-based): '0' or '1' for headers, '3' for details,
        /// '5' or '9' for trailers. A line shorter than 9 characters that does not start with the
        /// file-header prefix makes Substring in SeForHeaderDoLote throw
        /// ArgumentOutOfRangeException before this method's own message is reached.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeaders(recordString, out type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;
            if (ValidaTrailhes(recordString, out var recordSelector1)) return recordSelector1;

            // Reached for a line no check accepts, such as a detail with another bank code, an
            // unlisted segment letter or an N line with an unknown code; the exception leaves the
            // selector instead of skipping the line.
            throw new Exception($"Layout não identificado ou não suportado pelo sistema\n" +
                                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Each check requires a bank-104 detail line (see SeForBancoCaixaTipoRegistro) and then
        /// reads the segment letter at position 13. The first match wins, so order only matters
        /// where two tests accept the same line, which happens for the two J52 types.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Caixa240SegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(Caixa240SegmentoB);
                return true;
            }

            if (SeForSegmentoG(recordString))
            {
                type1 = typeof(Caixa240SegmentoG);
                return true;
            }

            if (SeForSegmentoH(recordString))
            {
                type1 = typeof(Caixa240SegmentoH);
                return true;
            }

            // Plain J excludes lines with "52" at positions 17-18, so those fall through to the
            // two J52 checks.
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Caixa240SegmentoJ);
                return true;
            }

            // Must stay ahead of the ChavePix check: that test is this one without the digits-only
            // condition on the 15 characters from position 132, so it would otherwise take every
            // J52 line.
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Caixa240SegmentoJ52);
                return true;
            }

            // Any J line with "52" at 17-18 that failed the digits-only test ends up here.
            if (SeForSegmentoJ52ChavePix(recordString))
            {
                type1 = typeof(Caixa240SegmentoJ52ChavePix);
                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(Caixa240SegmentoO);
                return true;
            }

            if (SeForSegmentoW(recordString))
            {
                type1 = typeof(Caixa240SegmentoW1);
                return true;
            }

            if (SeForSegmentoY(recordString))
            {
                type1 = typeof(Caixa240SegmentoY);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(Caixa240SegmentoZ);
                return true;
            }

            // The two N record types share the letter N and are told apart only by the two
            // characters at positions 132-133.
            if (SeForSegmentoN2Darf(recordString))
            {
                type1 = typeof(Caixa240SegmentoN2Darf);
                return true;
            }
            // The "17" check returns the Caixa240SegmentoN1Gps type.
            if (SeForSegmentoN2Gps(recordString))
            {
                type1 = typeof(Caixa240SegmentoN1Gps);
                return true;
            }

            // Returning null with false lets RecordSelector go on to the trailer checks.
            type1 = null;
            return false;
        }

        /// <summary>
        /// The single | binds tighter than &amp;&amp;, so this reads as detail line and segment N
        /// and (code "16" or "18"); both Substring calls on the right run even when the first one
        /// matches.
        /// </summary>
        private static bool SeForSegmentoN2Darf(string recordString) => SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "N" && recordString.Substring(132, 2).Equals("16") | recordString.Substring(132,2).Equals("18");

        private static bool SeForSegmentoN2Gps(string recordString) => SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "N" && recordString.Substring(132,2).Equals("17");

        /// <summary>
        /// A batch trailer needs bank code 104 with '5' at position 7; the file trailer is
        /// recognised by its fixed eight-character prefix.
        /// </summary>
        private static bool ValidaTrailhes(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(Caixa240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(Caixa240TrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// The file header is tried first, but the two tests cannot both match, since the
        /// file-header prefix has '0' at position 7 and a batch header needs '1'.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Caixa240HeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(Caixa240HeaderLote);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// The prefix fixes bank code 104 in positions 0-2, "0000" in positions 3-6 and '0' at
        /// position 7.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("10400000");

        /// <summary>
        /// Unlike the other checks this one ignores the bank code: any line with "1C" at positions
        /// 7-8 and one of the two accepted three-character values at 13-15 is taken as a batch
        /// header. Positions 13-15 are only read when the first test passes.
        /// </summary>
        private static bool SeForHeaderDoLote(string recordString) =>
            recordString.Substring(7, 2) == "1C" &&
            (recordString.Substring(13, 3) == "041" || recordString.Substring(13, 3) == "030");

        /// <summary>
        /// Same layout as the file-header prefix, with "9999" in positions 3-6 and '9' at position
        /// 7.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("10499999");


        private static bool SeforSegmentoA(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "A";

        private static bool SeForSegmentoB(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "B";

        private static bool SeForSegmentoG(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "G";

        private static bool SeForSegmentoH(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "H";

        /// <summary>
        /// Rejecting "52" here is what keeps J52 lines from being read as plain J records.
        /// </summary>
        private static bool SeForSegmentoJ(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" &&
            !recordString.Substring(17, 2).Equals("52");

        /// <summary>
        /// Both conditions are needed: "52" at positions 17-18 and 15 digits starting at position
        /// 132.
        /// </summary>
        private static bool SeForSegmentoJ52(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" &&
            recordString.Substring(17, 2) == "52" && recordString.Substring(132, 15).EhSomenteNumeros();

        private static bool SeForSegmentoJ52ChavePix(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" &&
            recordString.Substring(17, 2) == "52";

        private static bool SeForSegmentoO(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "O";

        private static bool SeForSegmentoW(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "W";

        private static bool SeForSegmentoY(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "Y";

        private static bool SeForSegmentoZ(string recordString) =>
            SeForBancoCaixaTipoRegistro(recordString) && recordString.Substring(13, 1) == "Z";

        /// <summary>
        /// Shares the bank-code test with detail lines but needs '5' instead of '3' at position 7.
        /// </summary>
        private static bool SeForTrailerDoLote(string recordString) =>
            recordString.Substring(0, 3) == "104" && recordString.Substring(7, 1) == "5";

        /// <summary>
        /// Common precondition of every detail check: bank code "104" in the first three characters
        /// and record type '3' at position 7.
        /// </summary>
        private static bool SeForBancoCaixaTipoRegistro(string recordString) =>
            recordString.Substring(0, 3) == "104" && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// The steps are independent: each segment method only appends to ListaDePagamentos, so
        /// their order sets the order of payments in that list. Segments G, H, W, Y and both J52
        /// types are parsed by the engine but not read by this conversion.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(
            object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            // SingleOrDefault gives null when the array has no file header, which PreencheHeader
            // tolerates, and throws InvalidOperationException when it has more than one.
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            ObterTransacaoSegmentoA(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoJ(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            // Despite the K in its name, this step reads segment O records.
            ObterTransacaoSegmentoK(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoN2Darf(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoN1Gps(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        /// <summary>
        /// For every batch header, takes that batch's J records and its Z records (sorted by
        /// sequence) and turns each J into one payment.
        /// </summary>
        private static void ObterTransacaoSegmentoJ(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            var registroDeLoteDoArquivos = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (var registroDeLoteDoArquivo in registroDeLoteDoArquivos)
            {
                var listaDeSegmentoJ = ObterDetalheSegmentoJ(listaDeRegistrosDoArquivoDeRetorno,
                    registroDeLoteDoArquivo.LoteDeServico);

                var listaDeSegmentoZ = ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                    registroDeLoteDoArquivo.LoteDeServico);

                DetalhesDeRegistroJ(listaDeSegmentoJ, listaDeSegmentoZ, contaCorrente);
            }
        }

        /// <summary>
        /// For every batch header, turns each A record of that batch into one payment; B and Z
        /// partners are looked up per A.
        /// </summary>
        private void ObterTransacaoSegmentoA(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            var registroDeLoteDoArquivos = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (var registroDeLoteDoArquivo in registroDeLoteDoArquivos)
            {
                var listaDeRegistrosA = BuscarDetalheSegmentoA(listaDeRegistrosDoArquivoDeRetorno,
                    registroDeLoteDoArquivo.LoteDeServico);
                // The whole record array is passed on because the B and Z partners of each A are
                // searched in it, not in a pre-filtered list.
                DetalhesDeRegistroA(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosA, contaCorrente);
            }
        }

        /// <summary>
        /// Same per-batch walk as for A, for N records with code 16 or 18 at positions 132-133.
        /// </summary>
        private void ObterTransacaoSegmentoN2Darf(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            var registroDeLoteDoArquivos = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (var registroDeLoteDoArquivo in registroDeLoteDoArquivos)
            {
                var listaDeRegistrosN2Darf = BuscarDetalheSegmentoN2Darf(listaDeRegistrosDoArquivoDeRetorno,
                    registroDeLoteDoArquivo.LoteDeServico);
                DetalhesDeRegistroN2Darf(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosN2Darf, contaCorrente);
            }
        }

        /// <summary>
        /// Same per-batch walk, for N records with code 17 at positions 132-133.
        /// </summary>
        private void ObterTransacaoSegmentoN1Gps(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            var registroDeLoteDoArquivos = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (var registroDeLoteDoArquivo in registroDeLoteDoArquivos)
            {
                var listaDeRegistrosN1Gps = BuscarDetalheSegmentoN1Gps(listaDeRegistrosDoArquivoDeRetorno,
                    registroDeLoteDoArquivo.LoteDeServico);
                DetalhesDeRegistroN1Gps(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosN1Gps, contaCorrente);
            }
        }

        /// <summary>
        /// Mirrors the J path with O records: per batch, each O is paired with a Z taken from the
        /// batch's sorted Z list.
        /// </summary>
        private static void ObterTransacaoSegmentoK(object[] listaDeRegistrosDoArquivoDeRetorno,
            ContaCorrente contaCorrente)
        {
            var registroDeLoteDoArquivos = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (var registroDeLoteDoArquivo in registroDeLoteDoArquivos)
            {
                var listaDeSegmentoK = ObterDetalheSegmentoO(listaDeRegistrosDoArquivoDeRetorno,
                    registroDeLoteDoArquivo.LoteDeServico);

                var listaDeSegmentoZ = ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                    registroDeLoteDoArquivo.LoteDeServico);

                DetalhesDeRegistroO(listaDeSegmentoK, listaDeSegmentoZ, contaCorrente);
            }
        }

        /// <summary>
        /// One payment per J, in the J list's order, each paired with at most one Z.
        /// </summary>
        private static void DetalhesDeRegistroJ(List<Caixa240SegmentoJ> listaDeRegitrosJ,
            List<Caixa240SegmentoZ> listaDeRegitrosZ, ContaCorrente contaCorrente)
        {
            foreach (var registroJ in listaDeRegitrosJ)
            {
                // The Z list comes sorted by sequence from ObterDetalheSegmentoZ, so this is the
                // nearest Z after the J. The search does not stop at the next J: with J at 1, J at
                // 3 and a single Z at 4, both J records get Z 4; with no later Z, segmentoZ is
                // null.
                var segmentoZ = listaDeRegitrosZ.FirstOrDefault(c =>
                    c.NumeroSequencialDoRegistroDoLote > registroJ.NumeroSequencialDoRegistroNoLote);
                var transacaoDePagamento =
                    ObterTransacaoDePagamentoRegistroJ(registroJ, segmentoZ);
                contaCorrente.ListaDePagamentos.Add(transacaoDePagamento);
            }
        }

        /// <summary>
        /// Both AutenticacaoDoPagamento and ProtocoloDoPagamento take the Z's ProtocoloDePagamento,
        /// and both are null when no Z was found.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroJ(Caixa240SegmentoJ registroJ,
            Caixa240SegmentoZ registroZ)
        {
            var transacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroJ.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento =
                    (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroJ.CodigoDeInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria()
                {
                    Nome = registroJ.NomeDoCedente,
                },
                SeuNumero = registroJ.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroJ.DataDeVencimento,
                ValorDoPagamento = registroJ.ValorDoPagamento,
                DataDePagamento = registroJ.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.ProtocoloDePagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };

            // A J without a payment date (DateTime.MinValue) reports its due date as the payment
            // date instead; for example, a due date of 10 and MinValue as payment date give 10 for
            // both fields.
            if (transacaoDePagamento.DataDePagamento == DateTime.MinValue)
            {
                transacaoDePagamento.DataDePagamento = transacaoDePagamento.DataDeVencimento;
            }

            return transacaoDePagamento;
        }

        /// <summary>
        /// Same pairing as for J: the nearest following Z of the batch, with no limit at the next
        /// O.
        /// </summary>
        private static void DetalhesDeRegistroO(List<Caixa240SegmentoO> listaDeRegitrosK,
            List<Caixa240SegmentoZ> listaDeRegitrosZ, ContaCorrente contaCorrente)
        {
            foreach (var registroK in listaDeRegitrosK)
            {
                var segmentoZ = listaDeRegitrosZ.FirstOrDefault(c =>
                    c.NumeroSequencialDoRegistroDoLote > registroK.NumeroSequencialDoRegistroNoLote);
                var transacaoDePagamento =
                    ObterTransacaoDePagamentoRegistroO(registroK, segmentoZ);
                contaCorrente.ListaDePagamentos.Add(transacaoDePagamento);
            }
        }

        /// <summary>
        /// Unlike the J mapping, a DateTime.MinValue payment date is passed through unchanged here.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroO(Caixa240SegmentoO registroK,
            Caixa240SegmentoZ registroZ)
        {
            var transacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroK.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento =
                    (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroK.CodigoDaInstrucaoDeMovimento),
                Cedente = new EntidadeBancaria()
                {
                    Nome = registroK.NomeDaConcessionariaOuOrgaoPublico
                },
                SeuNumero = registroK.NumeroDoDocumentoEmpresa,
                OcorrenciasDeRetorno = registroK.CodigosDasOcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroK.DataDoVencimento,
                ValorDoPagamento = registroK.ValorDoPagamento,
                DataDePagamento = registroK.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.ProtocoloDePagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };

            return transacaoDePagamento;
        }

        /// <summary>
        /// Each A gets at most one B and one Z, both taken from the full array within the A's batch
        /// by sequence number.
        /// </summary>
        private void DetalhesDeRegistroA(object[] listaDeRegistrosDoArquivoDeRetorno,
            List<Caixa240SegmentoA> listaDeRegistrosA, ContaCorrente contaCorrente)
        {
            foreach (var registroA in listaDeRegistrosA)
            {
                // A B that comes after the next A of the same batch belongs to that A, so this A
                // gets no B data; the mapping below accepts a null registroB.
                var registroB = BuscarDetalheSegmentoB(listaDeRegistrosDoArquivoDeRetorno,
                    registroA.LoteDeServico, registroA.NumeroSequencialDoRegistroNoLote);
                // Sequence of the next A in this batch, or int.MaxValue when this is the last one.
                // With A at 1, A at 3 and B at 4: for A 1 the lookup finds B 4, the next A is 3, 4
                // > 3, so A 1 gets no B; A 3 then gets B 4.
                var sequenciaDoProximoA = listaDeRegistrosA
                    .Where(c => c.NumeroSequencialDoRegistroNoLote > registroA.NumeroSequencialDoRegistroNoLote)
                    .Select(c => c.NumeroSequencialDoRegistroNoLote).DefaultIfEmpty(int.MaxValue).Min();
                if (registroB != null && registroB.NumeroSequencialDoRegistroNoLote > sequenciaDoProximoA)
                    registroB = null;

                // The Z search has no next-A limit, so an A without its own Z takes the first Z
                // that follows it in the batch, even one after later A records.
                var registroZ = BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                    registroA.LoteDeServico, registroA.NumeroSequencialDoRegistroNoLote);

                var transacaoDePagamento = ObterTransacaoDePagamentoRegistroA(registroB, registroA, registroZ);
                contaCorrente.ListaDePagamentos.Add(transacaoDePagamento);
            }
        }

        /// <summary>
        /// DataDePagamento comes from the A's DataVencimento field, while DataDeVencimento, the
        /// five amounts and Cedente come from the B; without a B those fields keep their default
        /// values and Cedente is an empty EntidadeBancaria.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroA(Caixa240SegmentoB registroB,
            Caixa240SegmentoA registroA, Caixa240SegmentoZ registroZ)
        {
            var transacaoDePagamento = new TransacaoDePagamento
            {
                Cedente = registroB != null ? ObterEntidadeBancaria(registroB) : new EntidadeBancaria(),
                NumeroDaConta = ObterIdentificacaoDaContaCorrente(registroA),
                DataDePagamento = registroA.DataVencimento,
                DataDeVencimento = registroB?.DataDeVencimento ?? default,
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroA.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento =
                    (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroA.CodigoDeInstrucaoParaMovimento),
                ValorDaMora = registroB?.ValorDaMora ?? default,
                ValorDaMulta = registroB?.ValorDaMulta ?? default,
                ValorDoPagamento = registroA.ValorDoPagamento,
                ValorDoAbatimento = registroB?.ValorDoAbatimento ?? default,
                ValorDoDocumento = registroB?.ValorDoDocumento ?? default,
                ValorDoDesconto = registroB?.ValorDoDesconto ?? default,
                NomeDoFavorecido = registroA.NomeDoFavorecido,
                AutenticacaoDoPagamento = registroZ?.ProtocoloDePagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento,
                OcorrenciasDeRetorno = registroA.OcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2)
            };
            // Set after the initializer because SeuNumero depends on the prefix of the A's
            // document number.
            ObterSeuNumero(registroA, transacaoDePagamento);
            return transacaoDePagamento;
        }

        /// <summary>
        /// Document numbers starting with "88" or "99" are rewritten with a three-letter prefix and
        /// the characters at positions 2-5 of the number left-padded to six characters, with
        /// leading zeros removed; any other number is copied unchanged.
        /// </summary>
        private static void ObterSeuNumero(Caixa240SegmentoA registroA, TransacaoDePagamento transacao)
        {
            if (registroA.NumeroDoDocumentoNaEmpresa.StartsWith("88"))
            {
                // Example: "880123" stays "880123" after padding, gives "0123" and then "TEC123".
                // A short "885" pads to "000885", giving "0885" and "TEC885". A long "88001234"
                // keeps only "0012", giving "TEC12", and "880000" gives just "TEC".
                transacao.SeuNumero = "TEC" + registroA.NumeroDoDocumentoNaEmpresa.PadLeft(6, '0').Substring(2, 4).TrimStart('0');
            }
            else if (registroA.NumeroDoDocumentoNaEmpresa.StartsWith("99"))
            {
                // Same rule as the "88" branch, producing for example "TPC45" from "990045".
                transacao.SeuNumero = "TPC" + registroA.NumeroDoDocumentoNaEmpresa.PadLeft(6, '0').Substring(2, 4).TrimStart('0');
            }

            else transacao.SeuNumero = registroA.NumeroDoDocumentoNaEmpresa;
        }

        /// <summary>
        /// Each N record of this kind gets the nearest following Z of its batch, found through its
        /// NumeroSequencialDoRegistro.
        /// </summary>
        private void DetalhesDeRegistroN2Darf(object[] listaDeRegistrosDoArquivoDeRetorno,
            List<Caixa240SegmentoN2Darf> listaDeRegitrosN2Darf, ContaCorrente contaCorrente)
        {
            foreach (var registroN2 in listaDeRegitrosN2Darf)
            {
                // As for A, the Z search has no upper bound: an N without its own Z takes the next
                // Z in the batch, or null if none follows.
                var registroZ = BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                    registroN2.LoteDeServico, registroN2.NumeroSequencialDoRegistro);

                var transacaoDePagamento = ObterTransacaoDePagamentoRegistroN2Darf(registroN2, registroZ);
                contaCorrente.ListaDePagamentos.Add(transacaoDePagamento);
            }
        }

        /// <summary>
        /// Both dates come from the N's DataDoPagamento. Unlike the A, J and O mappings,
        /// AutenticacaoDoPagamento is taken from the Z's AutenticacaoDoPagamento, not from its
        /// protocol.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN2Darf(Caixa240SegmentoN2Darf registroN2,
            Caixa240SegmentoZ registroZ)
        {
            var transacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroN2.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento =
                    (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN2.CodigoDeInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria()
                {
                    Nome = registroN2.Contribuinte
                },
                SeuNumero = registroN2.NumeroDocAtribuidoPelaEmpresa,
                OcorrenciasDeRetorno = registroN2.OcorrenciasDeRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN2.DataDoPagamento,
                ValorDoPagamento = registroN2.ValorDoPagamento,
                DataDePagamento = registroN2.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };

            return transacaoDePagamento;
        }

        /// <summary>
        /// Same pairing as for the other N kind: the first Z in the batch past the record's
        /// NumeroSequencialDoRegistro.
        /// </summary>
        private void DetalhesDeRegistroN1Gps(object[] listaDeRegistrosDoArquivoDeRetorno,
            List<Caixa240SegmentoN1Gps> listaDeRegitrosN1Gps, ContaCorrente contaCorrente)
        {
            foreach (var registroN1 in listaDeRegitrosN1Gps)
            {
                var registroZ = BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno,
                    registroN1.LoteDeServico, registroN1.NumeroSequencialDoRegistro);

                var transacaoDePagamento = ObterTransacaoDePagamentoRegistroN1Gps(registroN1, registroZ);
                contaCorrente.ListaDePagamentos.Add(transacaoDePagamento);
            }
        }

        /// <summary>
        /// Field for field the same mapping as the other N kind, with the same split between Z
        /// authentication and protocol.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN1Gps(Caixa240SegmentoN1Gps registroN1,
            Caixa240SegmentoZ registroZ)
        {
            var transacaoDePagamento = new TransacaoDePagamento
            {
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroN1.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento =
                    (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN1.CodigoDeInstrucaoParaMovimento),
                Cedente = new EntidadeBancaria()
                {
                    Nome = registroN1.Contribuinte
                },
                SeuNumero = registroN1.NumeroDocAtribuidoPelaEmpresa,
                OcorrenciasDeRetorno = registroN1.OcorrenciasDeRetorno.Trim().ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN1.DataDoPagamento,
                ValorDoPagamento = registroN1.ValorDoPagamento,
                DataDePagamento = registroN1.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };

            return transacaoDePagamento;
        }

        /// <summary>
        /// Bank, branch and account of the payee, with their check digits, all taken from the A
        /// record.
        /// </summary>
        private static IdentificacaoDaContaCorrente ObterIdentificacaoDaContaCorrente(Caixa240SegmentoA registroA) =>
            new IdentificacaoDaContaCorrente
            {
                NumeroDaConta = registroA.ContaCorrenteDoFavorecido,
                CodigoDoBanco = registroA.BancoFavorecido,
                NumeroDaAgencia = registroA.AgenciaDoFavorecido,
                DigitoVerificadorDaAgencia = registroA.DigitoVerificadorDaAgenciaDoFavorecido,
                DigitoVerificadorDaConta = registroA.DigitoVerificadorDaContaDoFavorecido
            };

        /// <summary>
        /// Only TipoDeInscricao is filled; the other EntidadeBancaria fields keep their defaults.
        /// The cast requires the B's inscription-type value to map onto
        /// EnumTipoDeInscricaoGenerico.
        /// </summary>
        private static EntidadeBancaria ObterEntidadeBancaria(Caixa240SegmentoB registroB) => new EntidadeBancaria
        {
            TipoDeInscricao = (EnumTipoDeInscricaoGenerico)registroB.TipoDeInscricaooDoFavorecido,
        };

        /// <summary>
        /// Without a file header the account keeps the state it had when it was constructed, and
        /// payments are still added by the later steps.
        /// </summary>
        private static void PreencheHeader(Caixa240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null) return;
            // Writes through NumeroDaConta and Sacado, so a new ContaCorrente has to expose both
            // as non-null objects.
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDeInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroInscricaooDaEmpresa;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenioNoBanco;
            contaCorrente.ParametroTransmissao = headerDoArquivo.ParametroTransmissao;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DacConta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.AgenciaDigito;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDaRemessaOuRetorno;
        }


        /// <summary>
        /// Matches the exact type only, not subclasses. A batch number that appears in two batch
        /// headers makes every segment method process that batch's records twice.
        /// </summary>
        private static IEnumerable<Caixa240HeaderLote> ObterRegistroDeLoteDoArquivo(
            object[] listaDeRegistrosDoArquivoDeRetorno) => listaDeRegistrosDoArquivoDeRetorno
            .Where(c => c.GetType() == typeof(Caixa240HeaderLote)).Cast<Caixa240HeaderLote>().ToList();

        /// <summary>
        /// Same exact-type filter, reduced to a single record: null if there is none and an
        /// exception if there are several.
        /// </summary>
        private static Caixa240HeaderArquivo BuscaHeaderDoArquivo(
            object[] listaDeRegistrosDoArquivoDeRetorno) => listaDeRegistrosDoArquivoDeRetorno
            .Where(c => c.GetType() == typeof(Caixa240HeaderArquivo)).Cast<Caixa240HeaderArquivo>().SingleOrDefault();

        /// <summary>
        /// Keeps the order of the input array, which sets the order of the A payments.
        /// </summary>
        public static List<Caixa240SegmentoA> BuscarDetalheSegmentoA(object[] listaDeDetalhesSegmento,
            int loteDeServico) => BuscarDetalheSegmento<Caixa240SegmentoA>(listaDeDetalhesSegmento).Where(c => c.LoteDeServico == loteDeServico).ToList();

        /// <summary>
        /// Sorting before FirstOrDefault makes this the B with the smallest sequence above the
        /// given A in that batch, whatever order the array has.
        /// </summary>
        public static Caixa240SegmentoB BuscarDetalheSegmentoB(object[] listaDeDetalhesSegmento, int loteDeServico, int numeroDaSequenciaDoA) => BuscarDetalheSegmento<Caixa240SegmentoB>(listaDeDetalhesSegmento).OrderBy(c => c.NumeroSequencialDoRegistroNoLote).Where(c => c.LoteDeServico == loteDeServico && c.NumeroSequencialDoRegistroNoLote > numeroDaSequenciaDoA).FirstOrDefault();

        /// <summary>
        /// Same nearest-following rule as the B lookup, using the Z's
        /// NumeroSequencialDoRegistroDoLote; null when no Z follows in the batch.
        /// </summary>
        public static Caixa240SegmentoZ BuscarDetalheSegmentoZ(object[] listaDeDetalhesSegmento, int loteDeServico, int numeroDaSequenciaDoBouA) => BuscarDetalheSegmento<Caixa240SegmentoZ>(listaDeDetalhesSegmento).OrderBy(c => c.NumeroSequencialDoRegistroDoLote).Where(c => c.LoteDeServico == loteDeServico && c.NumeroSequencialDoRegistroDoLote > numeroDaSequenciaDoBouA).FirstOrDefault();

        public static List<Caixa240SegmentoJ> ObterDetalheSegmentoJ(object[] listaDeDetalhesSegmento, int loteDeServico) => BuscarDetalheSegmento<Caixa240SegmentoJ>(listaDeDetalhesSegmento).Where(c => c.LoteDeServico == loteDeServico).ToList();

        /// <summary>
        /// The sort by sequence is what lets DetalhesDeRegistroJ and DetalhesDeRegistroO take the
        /// nearest following Z with FirstOrDefault.
        /// </summary>
        public static List<Caixa240SegmentoZ> ObterDetalheSegmentoZ(object[] listaDeDetalhesSegmento, int loteDeServico) => BuscarDetalheSegmento<Caixa240SegmentoZ>(listaDeDetalhesSegmento).Where(c => c.LoteDeServico == loteDeServico).OrderBy(x => x.NumeroSequencialDoRegistroDoLote).ToList();

        public static List<Caixa240SegmentoO> ObterDetalheSegmentoO(object[] listaDeDetalhesSegmento, int loteDeServico) => BuscarDetalheSegmento<Caixa240SegmentoO>(listaDeDetalhesSegmento).Where(c => c.LoteDeServico == loteDeServico).ToList();

        public static List<Caixa240SegmentoN2Darf> BuscarDetalheSegmentoN2Darf(object[] listaDeDetalhesSegmento, int loteDeServico) => BuscarDetalheSegmento<Caixa240SegmentoN2Darf>(listaDeDetalhesSegmento).Where(c => c.LoteDeServico == loteDeServico).ToList();

        public static List<Caixa240SegmentoN1Gps> BuscarDetalheSegmentoN1Gps(object[] listaDeDetalhesSegmento, int loteDeServico) => BuscarDetalheSegmento<Caixa240SegmentoN1Gps>(listaDeDetalhesSegmento).Where(c => c.LoteDeServico == loteDeServico).ToList();

        /// <summary>
        /// Uses an exact GetType comparison, so records of a derived type are not returned. Each
        /// call scans the whole array, so every batch scans it again for each segment kind.
        /// </summary>
        public static List<T> BuscarDetalheSegmento<T>(object[] listaDeDetalhesSegmento) => listaDeDetalhesSegmento.Where(c => c.GetType() == typeof(T)).Cast<T>().ToList();
    }
}
