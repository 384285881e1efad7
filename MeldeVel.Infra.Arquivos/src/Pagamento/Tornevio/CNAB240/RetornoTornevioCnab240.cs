/*
 * Reads a CNAB240 return file laid out for this bank and turns it into a ContaCorrente, with one
 * TransacaoDePagamento per payment detail line. The FileHelpers MultiRecordEngine built here calls
 * RecordSelector once per line, which picks a record type from fixed character positions: the 756
 * prefix, the character at index 7, the segment letter at index 13 and, for J and N lines, further
 * codes. ConvertaListaDeRegistrosEmContaCorrente then works on the parsed object array. The file
 * header fills the account, and for each batch header the A, J, O and N lines of that batch become
 * payments, each paired with a following B or Z line by comparing sequence numbers inside the
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote3;
using MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    /// <summary>
    /// Overrides two base members: the engine with its per-line type selector, and the mapping of
    /// the parsed records into a ContaCorrente.
    /// </summary>
    public class RetornoTornevioCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoTornevioCnab240()
        {
            LayoutBancario = new TornevioCnab240Layout();
        }

        /// <summary>
        /// Every type the selector below can return appears in this list, so each line the selector
        /// accepts is parsed into its own record class.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(Tornevio240HeaderArquivo),
                typeof(Tornevio240HeaderLote),
                typeof(Tornevio240TrailerDoLote),
                typeof(Tornevio240TrailerDoArquivo),
                typeof(Tornevio240SegmentoA),
                typeof(Tornevio240SegmentoB),
                typeof(Tornevio240SegmentoJ),
                typeof(Tornevio240SegmentoJ52),
                typeof(Tornevio240SegmentoO),
                typeof(Tornevio240SegmentoW),
                typeof(Tornevio240SegmentoN1Gps),
                typeof(Tornevio240SegmentoN2Darf),
                typeof(Tornevio240SegmentoN3DarfSimples),
                typeof(Tornevio240SegmentoN4GareSp),
                typeof(Tornevio240SegmentoN5Ipva),
                typeof(Tornevio240SegmentoN6Dpvat),
                typeof(Tornevio240SegmentoN7Licenc),
                typeof(Tornevio240SegmentoN8DarJ),
                typeof(Registros.Tornevio240SegmentoZ)
                );
        }

        /// <summary>
        /// Headers are tried first, then detail segments, then trailers. The first check that
        /// matches decides the type, so a line is never tested against a later group once an
        /// earlier one accepts it.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out type)) return type;
            if (ValidaTrailhes(recordString, out type)) return type;
            // Throwing here, instead of returning a type, stops the read at the first line that no
            // check recognizes. The message carries the raw line for diagnosis.
            throw new Exception($"Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        /// <summary>
        /// Checks run in this order and the first match wins. J and J52 can't both match, because J
        /// requires the code at index 17 to differ from 52. Among N lines, only the DARF and GPS
        /// codes are routed here.
        /// </summary>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Tornevio240SegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(Tornevio240SegmentoB);
                return true;
            }
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Tornevio240SegmentoJ);
                return true;
            }
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Tornevio240SegmentoJ52);
                return true;
            }

            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(Tornevio240SegmentoO);
                return true;
            }
            if (SeForSegmentoW(recordString))
            {
                type1 = typeof(Tornevio240SegmentoW);
                return true;
            }

            // N lines are split by the two characters at index 132: 16 or 18 give the DARF type
            // and 17 gives the GPS type. Any other N code matches nothing in this method and goes
            // on to the trailer checks.
            if (SeForSegmentoDarf(recordString))
            {
                type1 = typeof(Tornevio240SegmentoN2Darf);
                return true;
            }

            if (SeForSegmentoGps(recordString))
            {
                type1 = typeof(Tornevio240SegmentoN1Gps);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(Tornevio240SegmentoZ);
                return true;
            }


            // Returning false with a null type lets RecordSelector move on to the trailer checks.
            type1 = default;
            return false;
        }

        /// <summary>
        /// Trailers are tested last. A batch trailer has 5 at index 7, and a file trailer starts
        /// with 75699999.
        /// </summary>
        private static bool ValidaTrailhes(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(Tornevio240TrailerDoLote);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(Tornevio240TrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        /// <summary>
        /// The file header is tested before the batch header. The file header prefix has 0 at index
        /// 7, so the two can't both match one line.
        /// </summary>
        private static bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Tornevio240HeaderArquivo);
                return true;
            }
            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(Tornevio240HeaderLote);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// The whole eight-character prefix must match. StartsWith doesn't throw on a short line,
        /// so a line shorter than eight characters just fails this check.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("75600000");
        }

        private static bool SeForHeaderDoLote(string recordString)
        {
            // The && means Substring runs only when the 756 prefix matches. A line that has the
            // prefix but is shorter than nine characters throws ArgumentOutOfRangeException here
            // instead of reaching the layout message.
            return recordString.StartsWith("756") && recordString.Substring(7, 2) == "1C";
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Matches only the exact prefix 75699999. The batch-trailer check instead tests 5 at
            // index 7.
            return recordString.StartsWith("75699999");
        }

        private static bool SeforSegmentoA(string recordString)
        {
            // The segment letter is the single character at index 13. It is read only after the
            // detail check passes, so a detail line shorter than fourteen characters throws here.
            return SeForBancoTornevioTipoRegistro(recordString) && recordString.Substring(13, 1) == "A";
        }

        private static bool SeForSegmentoB(string recordString)
        {
            return SeForBancoTornevioTipoRegistro(recordString) && recordString.Substring(13, 1) == "B";
        }

        private static bool SeForSegmentoJ(string recordString)
        {
            // A J line whose two characters at index 17 are 52 goes to the J52 type. Every other J
            // line goes to the plain J type.
            return SeForBancoTornevioTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && !recordString.Substring(17, 2).Equals("52");
        }

        private static bool SeForSegmentoJ52(string recordString)
        {
            return SeForBancoTornevioTipoRegistro(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2).Equals("52");
        }

        private static bool SeForSegmentoO(string recordString)
        {
            return SeForBancoTornevioTipoRegistro(recordString) && recordString.Substring(13, 1) == "O";
        }

        private static bool SeForSegmentoZ(string recordString)
        {
            return SeForBancoTornevioTipoRegistro(recordString) && recordString.Substring(13, 1) == "Z";
        }

        private static bool SeForSegmentoW(string recordString)
        {
            return SeForBancoTornevioTipoRegistro(recordString) && recordString.Substring(13, 1) == "W";
        }

        private static bool SeForSegmentoN(string recordString)
        {
            // Shared by the DARF and GPS checks below. It accepts any N line regardless of its
            // code.
            return SeForBancoTornevioTipoRegistro(recordString) && recordString.Substring(13, 1) == "N";
        }

        private static bool SeForSegmentoDarf(string recordString)
        {
            // In C#, | binds tighter than &&, so this reads as N segment and (16 or 18). Both
            // Substring calls run whenever the line is an N segment, so the line must be at least
            // 134 characters long.
            return SeForSegmentoN(recordString) && recordString.Substring(132, 2).Equals("16") | recordString.Substring(132, 2).Equals("18");
        }

        private static bool SeForSegmentoGps(string recordString)
        {
            // Code 17 at index 132 marks the GPS form. It also needs a line of at least 134
            // characters.
            return SeForSegmentoN(recordString) && recordString.Substring(132, 2).Equals("17");
        }

        private static bool SeForTrailerDoLote(string recordString)
        {
            // Unlike the header checks, this uses Substring, so a line shorter than eight
            // characters that reaches this point throws ArgumentOutOfRangeException.
            return recordString.Substring(0, 3) == "756" && recordString.Substring(7, 1) == "5";

        }

        private static bool SeForBancoTornevioTipoRegistro(string recordString)
        {
            // Every detail segment check starts here: the 756 prefix and 3 at index 7.
            // Substring(0, 3) throws on a line shorter than three characters. Because detail
            // checks run before the trailers, such a line fails here and not in the layout
            // message.
            return recordString.Substring(0, 3) == "756" && recordString.Substring(7, 1) == "3";
        }


        #region OverridesDeRegistros

        /// <summary>
        /// The payment list is filled in a fixed order. First come all A payments across all
        /// batches, then all J, then O, then N (DARF before GPS within each batch). It is not in
        /// file order.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ContaCorrente contaCorrente = new();
            // Returns null when there is no file header, and PreencheHeader then leaves the
            // account fields as new() set them. More than one file header makes SingleOrDefault
            // throw InvalidOperationException.
            Tornevio240HeaderArquivo headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            ObterTransacaoSegmentoA(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoJ(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoO(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            ObterTransacaoSegmentoN(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        #endregion OverridesDeRegistros

        #region

        /// <summary>
        /// Each batch header is processed on its own. The J lines and Z lines are both taken only
        /// from that batch number, so Z pairing never crosses batches.
        /// </summary>
        private static void ObterTransacaoSegmentoJ(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            IEnumerable<Tornevio240HeaderLote> listaDeRegistrosDeLoteDeLoteDoArquivo = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (Tornevio240HeaderLote registrosDeLote in listaDeRegistrosDeLoteDeLoteDoArquivo)
            {
                List<Tornevio240SegmentoJ> listaDeRegistrosJ = ObterDetalheSegmentoJ(listaDeRegistrosDoArquivoDeRetorno, registrosDeLote.LoteDeServico);
                List<Tornevio240SegmentoZ> listaDeRegistrosZ = ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, registrosDeLote.LoteDeServico);
                DetalhesDeRegistroJ(listaDeRegistrosJ, listaDeRegistrosZ, contaCorrente);
            }
        }

        /// <summary>
        /// This method isn't static because DetalhesDeRegistroA is an instance method. The B and Z
        /// lookups for A lines happen inside that method, not here.
        /// </summary>
        private void ObterTransacaoSegmentoA(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            IEnumerable<Tornevio240HeaderLote> listaDeRegistrosDeLoteDeLoteDoArquivo = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (Tornevio240HeaderLote registrosDeLote in listaDeRegistrosDeLoteDeLoteDoArquivo)
            {
                List<Tornevio240SegmentoA> listaDeRegistrosA = BuscarDetalheSegmentoA(listaDeRegistrosDoArquivoDeRetorno, registrosDeLote.LoteDeServico);
                DetalhesDeRegistroA(listaDeRegistrosDoArquivoDeRetorno, listaDeRegistrosA, contaCorrente);
            }
        }

        /// <summary>
        /// Same per-batch walk as for J. Here the O lines of the batch are paired with the Z lines
        /// of the same batch.
        /// </summary>
        private static void ObterTransacaoSegmentoO(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            IEnumerable<Tornevio240HeaderLote> listaDeLoteDeLoteDoArquivo = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (Tornevio240HeaderLote registrosDeLote in listaDeLoteDeLoteDoArquivo)
            {
                List<Tornevio240SegmentoO> listaDeRegistrosO = ObterDetalheSegmentoO(listaDeRegistrosDoArquivoDeRetorno, registrosDeLote.LoteDeServico);
                List<Tornevio240SegmentoZ> listaDeRegistrosZ = ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, registrosDeLote.LoteDeServico);
                DetalhesDeRegistroK(listaDeRegistrosO, listaDeRegistrosZ, contaCorrente);
            }

        }

        /// <summary>
        /// One Z list, sorted by sequence, is shared by the DARF and GPS passes of the same batch.
        /// Each pass only treats later lines of its own type as a boundary.
        /// </summary>
        private static void ObterTransacaoSegmentoN(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            IEnumerable<Tornevio240HeaderLote> listaDeLoteDeLoteDoArquivo = ObterRegistroDeLoteDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            foreach (Tornevio240HeaderLote registrosDeLote in listaDeLoteDeLoteDoArquivo)
            {
                var listaDeRegistrosZ = ObterDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, registrosDeLote.LoteDeServico);
                List<Tornevio240SegmentoN2Darf> listaDeRegistrosN = ObterDetalheSegmentoN(listaDeRegistrosDoArquivoDeRetorno, registrosDeLote.LoteDeServico);
                DetalhesDeRegistroN(listaDeRegistrosN, listaDeRegistrosZ, contaCorrente);

                List<Tornevio240SegmentoN1Gps> listaDeRegistrosNGps = ObterDetalheSegmentoN1Gps(listaDeRegistrosDoArquivoDeRetorno, registrosDeLote.LoteDeServico);
                DetalhesDeRegistroN1Gps(listaDeRegistrosNGps, listaDeRegistrosZ, contaCorrente);
            }

        }

        /// <summary>
        /// A GPS line gets a payment even when no Z is found. The Z argument is then null, and the
        /// mapping leaves authentication and protocol null.
        /// </summary>
        private static void DetalhesDeRegistroN1Gps(List<Tornevio240SegmentoN1Gps> listaRegitroGps, List<Tornevio240SegmentoZ> listaDeRegitrosZ, ContaCorrente contaCorrente)
        {
            foreach (var registroN1Gps in listaRegitroGps)
            {
                // Pairs the GPS line with the first Z in this batch whose sequence number is
                // greater than its own and that comes before the next GPS line. The Z list comes in
                // sorted ascending by sequence, so this is the nearest following Z. Returns null
                // when none follows.
                var registroZ = listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroDoLote > registroN1Gps.NumeroSequencialDoRegistro && !listaRegitroGps.Any(g => g.NumeroSequencialDoRegistro > registroN1Gps.NumeroSequencialDoRegistro && g.NumeroSequencialDoRegistro < c.NumeroSequencialDoRegistroDoLote));
                // The ! only silences the nullable warning. A null Z still reaches the mapping,
                // which reads it through ?.
                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN1Gps(registroN1Gps, registroZ!));
            }
        }

        /// <summary>
        /// Maps one GPS line. The contributor becomes the Cedente name, and the authentication and
        /// protocol come from the paired Z when there is one. No due date is set for this type.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN1Gps(Tornevio240SegmentoN1Gps registroN1Gps, Tornevio240SegmentoZ registroZ)
        {
            TransacaoDePagamento result = new()
            {
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroN1Gps.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN1Gps.CodigoDeInstrucaoParaMovimento),
                Cedente = new() { Nome = registroN1Gps.Contribuinte },
                SeuNumero = registroN1Gps.NumeroDocAtribuidoPelaEmpresa,
                OcorrenciasDeRetorno = registroN1Gps.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                ValorDoPagamento = registroN1Gps.ValorDoPagamento,
                DataDePagamento = registroN1Gps.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return result;
        }

        /// <summary>
        /// The N record types keep the batch number in CodigoDoLote, not in LoteDeServico. The
        /// result stays in parsed file order.
        /// </summary>
        public static List<Tornevio240SegmentoN1Gps> ObterDetalheSegmentoN1Gps(object[] listaDeDetalhesSegmento, int loteDeServiço)
        {
            var retorno = BuscarDetalheSegmento<Tornevio240SegmentoN1Gps>(listaDeDetalhesSegmento);
            return retorno.Where(c => c.CodigoDoLote == loteDeServiço).ToList();
        }

        /// <summary>
        /// Every DARF line in the batch gives one payment, in file order, whether or not a Z was
        /// found for it.
        /// </summary>
        private static void DetalhesDeRegistroN(List<Tornevio240SegmentoN2Darf> listaDeRegitrosN, List<Tornevio240SegmentoZ> listaDeRegitrosZ, ContaCorrente contaCorrente)
        {
            foreach (var registroN in listaDeRegitrosN)
            {
                // Same pairing rule as for GPS: the nearest Z after this line within the batch and
                // before the next N line. If two N lines sit before one Z, only the second gets it.
                var registroZ = listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroDoLote > registroN.NumeroSequencialDoRegistro && !listaDeRegitrosN.Any(n => n.NumeroSequencialDoRegistro > registroN.NumeroSequencialDoRegistro && n.NumeroSequencialDoRegistro < c.NumeroSequencialDoRegistroDoLote));
                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroN(registroN, registroZ!));
            }
        }

        /// <summary>
        /// Differs from the GPS mapping only in also copying the due date, DataVencimento.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroN(Tornevio240SegmentoN2Darf registroN, Tornevio240SegmentoZ registroZ)
        {
            TransacaoDePagamento result = new()
            {
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroN.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroN.CodigoDeInstrucaoParaMovimento),
                Cedente = new() { Nome = registroN.Contribuinte },
                SeuNumero = registroN.NumeroDocAtribuidoPelaEmpresa,
                OcorrenciasDeRetorno = registroN.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroN.DataVencimento,
                ValorDoPagamento = registroN.ValorDoPagamento,
                DataDePagamento = registroN.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento,
            };
            return result;
        }

        /// <summary>
        /// J lines come in file order. A J line with no following Z still yields a payment, with
        /// null authentication and protocol.
        /// </summary>
        private static void DetalhesDeRegistroJ(List<Tornevio240SegmentoJ> listaDeRegitrosJ, List<Tornevio240SegmentoZ> listaDeRegitrosZ, ContaCorrente contaCorrente)
        {
            foreach (var registroJ in listaDeRegitrosJ)
            {
                // Nearest following Z within the batch, before the next J. For example, J at
                // sequence 3 and Z records at 2, 4 and 6 give the Z at 4.
                var registroZ = listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroDoLote > registroJ.NumeroSequencialDoRegistroNoLote && !listaDeRegitrosJ.Any(j => j.NumeroSequencialDoRegistroNoLote > registroJ.NumeroSequencialDoRegistroNoLote && j.NumeroSequencialDoRegistroNoLote < c.NumeroSequencialDoRegistroDoLote));
                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroJ(registroJ, registroZ!));
            }
        }

        /// <summary>
        /// The Cedente name comes from the J line itself, and the document number is the client's
        /// number on that line.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroJ(Tornevio240SegmentoJ registroJ, Tornevio240SegmentoZ registroZ)
        {
            TransacaoDePagamento result = new()
            {
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroJ.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroJ.CodigoDeInstrucaoParaMovimento),
                Cedente = new() { Nome = registroJ.NomeDoCedente },
                SeuNumero = registroJ.NumeroDoDocumentoCliente,
                OcorrenciasDeRetorno = registroJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroJ.DataDeVencimento,
                ValorDoPagamento = registroJ.ValorDoPagamento,
                DataDePagamento = registroJ.DataDoPagamento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento,
            };
            return result;
        }

        /// <summary>
        /// The O pass mirrors the J pass, comparing the O and Z lines of one batch by sequence
        /// number.
        /// </summary>
        private static void DetalhesDeRegistroK(List<Tornevio240SegmentoO> listaDeRegitrosO, List<Tornevio240SegmentoZ> listaDeRegitrosZ, ContaCorrente contaCorrente)
        {
            foreach (var segmentoO in listaDeRegitrosO)
            {
                // Nearest following Z within the batch and before the next O, matched by sequence
                // number only, not by segment kind.
                var registroZ = listaDeRegitrosZ.FirstOrDefault(c => c.NumeroSequencialDoRegistroDoLote > segmentoO.NumeroSequencialDoRegistroDoLote && !listaDeRegitrosO.Any(o => o.NumeroSequencialDoRegistroDoLote > segmentoO.NumeroSequencialDoRegistroDoLote && o.NumeroSequencialDoRegistroDoLote < c.NumeroSequencialDoRegistroDoLote));
                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroK(segmentoO, registroZ!));
            }
        }

        /// <summary>
        /// For O lines, the concessionaire name fills the Cedente, and DataDeVencimento fills both
        /// the due date and the payment date.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroK(Tornevio240SegmentoO registroO, Tornevio240SegmentoZ registroZ)
        {
            TransacaoDePagamento result = new()
            {
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroO.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroO.CodigoDaInstrucaoParaMovimento),
                Cedente = new() { Nome = registroO.NomeDaConcessionaria },
                SeuNumero = registroO.NumeroDoDocumentoNaEmpresa,
                OcorrenciasDeRetorno = registroO.OcorrenciaRetorno.ListaDeStringsPorGroupDe(2),
                DataDeVencimento = registroO.DataDeVencimento,
                ValorDoPagamento = registroO.ValorDoPagamento,
                DataDePagamento = registroO.DataDeVencimento,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento
            };
            return result;
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Each A line gives exactly one payment. Its B and Z are searched in the whole parsed
        /// array and filtered to this A's batch and sequence.
        /// </summary>
        private void DetalhesDeRegistroA(object[] listaDeRegistrosDoArquivoDeRetorno, List<Tornevio240SegmentoA> listaDeRegistrosA, ContaCorrente contaCorrente)
        {
            foreach (Tornevio240SegmentoA registroA in listaDeRegistrosA)
            {
                // B is looked up as the first B after this A in the same batch and before the next
                // A, sorted by sequence. With A at 1, B at 2 and A at 3, the second A gets no B
                // (null).
                Tornevio240SegmentoB registroB = BuscarDetalheSegmentoB(listaDeRegistrosDoArquivoDeRetorno, registroA.LoteDeServico, registroA.NumeroSequencialDoRegistroNoLote);
                // The Z boundary is the next A, not the next B. With A at 1, B at 2, Z at 3 and A
                // at 4, the first A gets the Z at 3.
                Tornevio240SegmentoZ registroZ = BuscarDetalheSegmentoZ(listaDeRegistrosDoArquivoDeRetorno, registroA.LoteDeServico, registroA.NumeroSequencialDoRegistroNoLote);
                contaCorrente.ListaDePagamentos.Add(ObterTransacaoDePagamentoRegistroA(registroB, registroA, registroZ));
            }
        }

        /// <summary>
        /// The A line alone fills the account, amounts and occurrences. Z adds authentication and
        /// protocol when one was found.
        /// </summary>
        private static TransacaoDePagamento ObterTransacaoDePagamentoRegistroA(Tornevio240SegmentoB registroB, Tornevio240SegmentoA registroA, Tornevio240SegmentoZ registroZ)
        {
            TransacaoDePagamento result = new()
            {
                NumeroDaConta = ObterIdentificacaoDaContaCorrente(registroA),
                DataDePagamento = registroA.DataDePagamento,
                TipoDeMovimento = (EnumTiposDeMovimentoGenerico)registroA.TipoDeMovimento,
                CodigoDeInstrucaoDeMovimento = (EnumCodigosDoMovimentoGenerico)Convert.ToInt32(registroA.CodigoDeInstrucaoParaMovimento),
                SeuNumero = registroA.NumeroDoDocumentoNaEmpresa,
                ValorDoPagamento = registroA.ValorDoPagamento,
                NomeDoFavorecido = registroA.NomeDoFavorecido,
                AutenticacaoDoPagamento = registroZ?.AutenticacaoDoPagamento,
                ProtocoloDoPagamento = registroZ?.ProtocoloDePagamento,
                OcorrenciasDeRetorno = registroA.OcorrenciasParaRetorno.ListaDeStringsPorGroupDe(2)
            };
            // Without a matching B, the Cedente, due date and the mora, fine, rebate, document and
            // discount values keep their defaults.
            if (registroB != null)
            {
                result.Cedente = ObterEntidadeBancaria(registroB);
                result.DataDeVencimento = registroB.DataDeVencimento;
                result.ValorDaMora = registroB.ValorDaMora;
                result.ValorDaMulta = registroB.ValorDaMulta;
                result.ValorDoAbatimento = registroB.ValorDoAbatimento;
                result.ValorDoDocumento = registroB.ValorDoDocumento;
                result.ValorDoDesconto = registroB.ValorDoDesconto;
            }
            return result;
        }

        /// <summary>
        /// The account on the payment is the payee's bank, agency and account, with their check
        /// digits, all taken from the A line.
        /// </summary>
        private static IdentificacaoDaContaCorrente ObterIdentificacaoDaContaCorrente(Tornevio240SegmentoA registroA) => new()
        {
            NumeroDaConta = registroA.ContaCorrenteDoFavorecido,
            CodigoDoBanco = registroA.BancoFavorecido,
            NumeroDaAgencia = registroA.AgenciaDoFavorecido,
            DigitoVerificadorDaAgencia = registroA.DigitoVerificadorDaAgenciaDoFavorecido,
            DigitoVerificadorDaConta = registroA.DigitoVerificadorDaContaDoFavorecido
        };

        /// <summary>
        /// Only the inscription type is copied from B into the Cedente. The cast doesn't check that
        /// the value is a defined enum member.
        /// </summary>
        private static EntidadeBancaria ObterEntidadeBancaria(Tornevio240SegmentoB registroB) => new()
        {
            TipoDeInscricao = (EnumTipoDeInscricaoGenerico)registroB.TipoDeInscricaooDoFavorecido,
        };

        /// <summary>
        /// A null header leaves the account untouched. Otherwise the company, the agreement code,
        /// the agency and account with their check digits, and the file origin code are copied from
        /// the file header.
        /// </summary>
        private static void PreencheHeader(Tornevio240HeaderArquivo header, ContaCorrente contaCorrente)
        {
            if (header == null)
                return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = header.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)header.TipoDeInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = header.NumeroInscricaooDaEmpresa;
            contaCorrente.NumeroDoConvenio = header.CodigoDoConvenioNoBanco;
            contaCorrente.Sacado.Nome = header.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaConta = header.Conta;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = header.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = header.DacConta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = header.AgenciaDigito;
            contaCorrente.CodigoDeOrigemDoArquivo = header.CodigoDaRemessaOuRetorno;
        }

        /// <summary>
        /// The match is on the exact type, so subclasses are left out. If two batch headers share a
        /// number, every pass processes that batch once per header, and its payments are added
        /// twice.
        /// </summary>
        private static IEnumerable<Tornevio240HeaderLote> ObterRegistroDeLoteDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Tornevio240HeaderLote))
                .Cast<Tornevio240HeaderLote>()
                .ToList();

        /// <summary>
        /// The exact-type match is the same as in BuscarDetalheSegmento. SingleOrDefault gives null
        /// for none and throws for two or more.
        /// </summary>
        private static Tornevio240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno) =>
            listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Tornevio240HeaderArquivo))
                .Cast<Tornevio240HeaderArquivo>()
                .SingleOrDefault();
        #endregion

        /// <summary>
        /// A lines are kept in parsed file order, filtered to one batch number.
        /// </summary>
        public static List<Tornevio240SegmentoA> BuscarDetalheSegmentoA(object[] listaDeDetalhesSegmento, int loteDeServico)
        {
            var retorno = BuscarDetalheSegmento<Tornevio240SegmentoA>(listaDeDetalhesSegmento);
            return retorno.Where(c => c.LoteDeServico == loteDeServico).ToList();
        }

        public static Tornevio240SegmentoB BuscarDetalheSegmentoB(object[] listaDeDetalhesSegmento, int loteDeServico, int numeroDaSequenciaDoA)
        {

            // Sorted ascending so FirstOrDefault returns the B nearest after the given sequence
            // number, and before the next A.
            var retorno = BuscarDetalheSegmento<Tornevio240SegmentoB>(listaDeDetalhesSegmento).OrderBy(c => c.NumeroSequencialDoRegistroNoLote);
            // Min over int? gives null when the batch has no later A. The filter below reads that
            // null as no upper bound. For example, with A at 1 and 3 and B at 2 and 4, the A at 1
            // gets the B at 2 and the A at 3 gets the B at 4.
            var proximoA = BuscarDetalheSegmentoA(listaDeDetalhesSegmento, loteDeServico).Where(c => c.NumeroSequencialDoRegistroNoLote > numeroDaSequenciaDoA).Select(c => (int?)c.NumeroSequencialDoRegistroNoLote).Min();
            var x = retorno.Where(c => c.LoteDeServico == loteDeServico && c.NumeroSequencialDoRegistroNoLote > numeroDaSequenciaDoA && (proximoA == null || c.NumeroSequencialDoRegistroNoLote < proximoA)).FirstOrDefault();

            return x;
        }

        /// <summary>
        /// The argument is the sequence number of the A the Z is searched for, and B lines are
        /// never used as a boundary.
        /// </summary>
        public static Tornevio240SegmentoZ BuscarDetalheSegmentoZ(object[] listaDeDetalhesSegmento, int loteDeServico, int numeroDaSequenciaDoBouA)
        {
            // Same nearest-following rule as for B: sorted by sequence, first one in this batch
            // with a greater sequence number and before the next segment A of the batch.
            var retorno = BuscarDetalheSegmento<Tornevio240SegmentoZ>(listaDeDetalhesSegmento).OrderBy(c => c.NumeroSequencialDoRegistroDoLote);
            // The next A is computed the same way as in the B search, with null meaning the Z may
            // be anywhere later in the batch.
            var proximoA = BuscarDetalheSegmentoA(listaDeDetalhesSegmento, loteDeServico).Where(c => c.NumeroSequencialDoRegistroNoLote > numeroDaSequenciaDoBouA).Select(c => (int?)c.NumeroSequencialDoRegistroNoLote).Min();
            return retorno.Where(c => c.LoteDeServico == loteDeServico && c.NumeroSequencialDoRegistroDoLote > numeroDaSequenciaDoBouA && (proximoA == null || c.NumeroSequencialDoRegistroDoLote < proximoA)).FirstOrDefault();
        }

        /// <summary>
        /// J lines keep parsed file order, and J52 lines are a separate type, so they are never
        /// included here.
        /// </summary>
        public static List<Tornevio240SegmentoJ> ObterDetalheSegmentoJ(object[] listaDeDetalhesSegmento, int loteDeServiço)
        {
            var retorno = BuscarDetalheSegmento<Tornevio240SegmentoJ>(listaDeDetalhesSegmento);
            return retorno.Where(c => c.LoteDeServico == loteDeServiço).ToList();
        }

        /// <summary>
        /// Sorting by sequence matters: the pairing methods take FirstOrDefault and rely on it
        /// being the nearest following Z.
        /// </summary>
        public static List<Tornevio240SegmentoZ> ObterDetalheSegmentoZ(object[] listaDeDetalhesSegmento, int loteDeServiço)
        {
            var retorno = BuscarDetalheSegmento<Tornevio240SegmentoZ>(listaDeDetalhesSegmento);
            return retorno.Where(c => c.LoteDeServico == loteDeServiço).OrderBy(x => x.NumeroSequencialDoRegistroDoLote).ToList();
        }

        /// <summary>
        /// O lines are filtered to one batch and kept in parsed file order.
        /// </summary>
        public static List<Tornevio240SegmentoO> ObterDetalheSegmentoO(object[] listaDeDetalhesSegmento, int loteDeServiço)
        {
            var retorno = BuscarDetalheSegmento<Tornevio240SegmentoO>(listaDeDetalhesSegmento);
            return retorno.Where(c => c.LoteDeServico == loteDeServiço).ToList();
        }

        /// <summary>
        /// Returns only the DARF form of segment N. GPS lines come from ObterDetalheSegmentoN1Gps.
        /// </summary>
        public static List<Tornevio240SegmentoN2Darf> ObterDetalheSegmentoN(object[] listaDeDetalhesSegmento, int loteDeServiço)
        {
            var retorno = BuscarDetalheSegmento<Tornevio240SegmentoN2Darf>(listaDeDetalhesSegmento);
            return retorno.Where(c => c.CodigoDoLote == loteDeServiço).ToList();
        }

        /// <summary>
        /// Compares GetType() with typeof(T) exactly, so derived types are left out, and a null
        /// element would throw NullReferenceException. Returns an empty list when no element
        /// matches.
        /// </summary>
        public static List<T> BuscarDetalheSegmento<T>(object[] listaDeDetalhesSegmento)
        {
            return listaDeDetalhesSegmento.Where(c => c.GetType() == typeof(T)).Cast<T>().ToList();
        }
    }
}
