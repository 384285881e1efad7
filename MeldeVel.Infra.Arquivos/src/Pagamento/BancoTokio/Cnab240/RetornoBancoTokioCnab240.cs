/*
 * Reads a CNAB 240 payment return file in the BancoTokio layout and turns its records into a
 * ContaCorrente with one TransacaoDePagamento per payment segment. A FileHelpers MultiRecordEngine
 * parses each fixed-width line and calls RecordSelector, which picks the record class from fixed
 * character positions. It tries headers first, then detail segments, then trailers, and any line
 * that matches none of them stops the read with an exception.
 * ConvertaListaDeRegistrosEmContaCorrente copies the file header into the account, then walks the
 * A, J, O and N2Darf segments. Each segment takes its payment form from the batch header with the
 * same batch code and its authentication from a following Z segment in that batch.
 */
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240
{
    public class RetornoBancoTokioCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoTokioCnab240()
        {
            // Assigns the BancoTokio layout to LayoutBancario; the class keeps no other state of
            // its own, so each conversion depends only on the records passed in.
            LayoutBancario = new BancoTokioCnab240Layout();
        }

        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type RecordSelector can return must be in this list, so a new segment class
            // needs both an entry here and a test in the selector.
            return new FileHelpers.MultiRecordEngine(new FileHelpers.RecordTypeSelector(RecordSelector),
                typeof(Registros.BancoTokio240HeaderArquivo),
                typeof(Registros.BancoTokio240HeaderDoLote),
                typeof(Registros.BancoTokio240TrailerDoArquivo),
                typeof(Registros.BancoTokio240TrailerDoLote),
                typeof(Registros.Lote1.BancoTokio240SegmentoA),
                typeof(Registros.Lote1.BancoTokio240SegmentoB),
                typeof(Registros.Lote2.BancoTokio240SegmentoJ),
                typeof(Registros.Lote2.BancoTokio240SegmentoJ52),
                typeof(Registros.Lote3.BancoTokio240SegmentoO),
                typeof(Registros.Lote4.BancoTokio240SegmentoW),
                typeof(Registros.Lote4.BancoTokio240SegmentoN1Gps),
                typeof(Registros.Lote4.BancoTokio240SegmentoN2Darf),
                typeof(Registros.Lote4.BancoTokio240SegmentoN3DarfSimples),
                typeof(Registros.Lote4.BancoTokio240SegmentoN4GareSp),
                typeof(Registros.Lote4.BancoTokio240SegmentoN5Darj),
                typeof(BancoTokioCnab240SegmentoZ)
            );
        }
        /// <summary>
        /// The position-7 patterns do not overlap: 0 for the file header, 1C at positions 7 and 8
        /// for the batch header, 3 for details, 5 for the batch trailer and 9 for the file trailer.
        /// Each line can therefore match at most one group. A line matching nothing throws an
        /// exception that quotes the whole line.
        /// </summary>
        private System.Type RecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var recordSelector0))
                return recordSelector0;

            if (ValidaDetalhes(recordString, out var recordSelector))
                return recordSelector;

            if (ValidaTrailer(recordString, out var recordSelector1))
                return recordSelector1;

            throw new System.Exception($"Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }
        /// <summary>
        /// Returns true with the file header type when the line begins with 45600000, or with the
        /// batch header type when positions 7 and 8 read 1C. Otherwise it returns false with a null
        /// type. The batch header test needs at least 9 characters, since Substring(7, 2) throws on
        /// shorter lines.
        /// </summary>
        static bool ValidaHeaders(string recordString, out System.Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Registros.BancoTokio240HeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLote(recordString))
            {
                type = typeof(Registros.BancoTokio240HeaderDoLote);
                return true;
            }
            type = null;
            return false;
        }

        static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("45600000");

        /// <summary>
        /// Unlike the other tests, this one does not check the leading 456; it reads only the two
        /// characters at index 7.
        /// </summary>
        static bool SeForHeaderDoLote(string recordString) => recordString.Substring(7, 2) == "1C";

        /// <summary>
        /// Tries segments A, B, J, J52, O, W and Z in that order, returning the first match or
        /// false with a null type. Each test first requires a detail record, then reads the segment
        /// letter at index 13, so lines must be at least 14 characters long.
        /// </summary>
        static bool ValidaDetalhes(string recordString, out System.Type type1)
        {
            if (SeforSegmentoA(recordString))
            {
                type1 = typeof(Registros.Lote1.BancoTokio240SegmentoA);
                return true;
            }
            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(Registros.Lote1.BancoTokio240SegmentoB);
                return true;
            }
            if (SeForSegmentoJ(recordString))
            {
                type1 = typeof(Registros.Lote2.BancoTokio240SegmentoJ);
                return true;
            }
            if (SeForSegmentoJ52(recordString))
            {
                type1 = typeof(Registros.Lote2.BancoTokio240SegmentoJ52);
                return true;
            }
            if (SeForSegmentoO(recordString))
            {
                type1 = typeof(Registros.Lote3.BancoTokio240SegmentoO);
                return true;
            }
            if (SeForSegmentoW(recordString))
            {
                type1 = typeof(Registros.Lote4.BancoTokio240SegmentoW);
                return true;
            }
            if (SeForSegmentoZ(recordString))
            {
                type1 = typeof(BancoTokioCnab240SegmentoZ);
                return true;
            }
            type1 = null;
            return false;
        }

        static bool SeForSegmentoZ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";

        /// <summary>
        /// Always throws NotSupportedException, so any call to this override fails.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new System.NotSupportedException();
        }

        static bool SeforSegmentoA(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";

        static bool SeForSegmentoB(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";

        /// <summary>
        /// J and J52 share the letter J at index 13 and are told apart by the two characters at
        /// index 17. If those read 52, the line becomes BancoTokio240SegmentoJ52; any other pair
        /// gives the plain J type. This check needs lines of at least 19 characters.
        /// </summary>
        static bool SeForSegmentoJ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && !recordString.Substring(17, 2).Equals("52");

        static bool SeForSegmentoJ52(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2).Equals("52");

        static bool SeForSegmentoO(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "O";

        static bool SeForSegmentoW(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "W";

        /// <summary>
        /// A detail record is any line starting with 456 whose character at index 7 is 3; every
        /// segment test relies on this before reading the letter.
        /// </summary>
        static bool SeForTipoDeRegistroDetalhe(string recordString) => recordString.StartsWith("456") && recordString.Substring(7, 1) == "3";

        /// <summary>
        /// Checks the batch trailer (456 prefix and 5 at index 7) before the file trailer (prefix
        /// 45699999). If neither matches, it returns false with a null type.
        /// </summary>
        static bool ValidaTrailer(string recordString, out System.Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(Registros.BancoTokio240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(Registros.BancoTokio240TrailerDoArquivo);
                return true;
            }
            recordSelector1 = null;
            return false;
        }

        static bool SeForTrailerDoLote(string recordString) => recordString.Substring(0, 3) == "456" && recordString.Substring(7, 1) == "5";

        static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("45699999");

        /// <summary>
        /// Builds a new ContaCorrente, fills the account and company data from the file header,
        /// then appends the payments. Payments are still added when no file header was parsed.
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
        /// Segments are filtered by exact runtime type, so subclasses of these record classes would
        /// not be picked up. Z segments are put into a list sorted by NumeroSequencialDoRegistro,
        /// so FirstOrDefault in each loop picks the nearest following Z. Payments are appended
        /// grouped by kind (all A, then J, then O, then N2Darf), not in file order.
        /// </summary>
        void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            var listaDeSegmentosA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.Lote1.BancoTokio240SegmentoA)).Cast<Registros.Lote1.BancoTokio240SegmentoA>();
            var listaDeSegmentosJ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.Lote2.BancoTokio240SegmentoJ)).Cast<Registros.Lote2.BancoTokio240SegmentoJ>();
            var listaDeSegmentosO = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.Lote3.BancoTokio240SegmentoO)).Cast<Registros.Lote3.BancoTokio240SegmentoO>();
            var listaDeSegmentosN2Darf = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.Lote4.BancoTokio240SegmentoN2Darf)).Cast<Registros.Lote4.BancoTokio240SegmentoN2Darf>();
            var listaDeSegmentosZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoTokioCnab240SegmentoZ)).Cast<BancoTokioCnab240SegmentoZ>().OrderBy(x => x.NumeroSequencialDoRegistro).ToList();
            // This value is shared by all four loops and is only overwritten when a batch header
            // is found. A segment whose batch code has no header reuses the form from the previous
            // segment processed, even one from an earlier loop. If no header has been found yet,
            // it gets the enum's default value.
            var formaDePagamento = default(MeldeVel.Infra.Arquivos.Pagamento.CNAB240.EnumFormaDePagamento);

            foreach (var segmentoA in listaDeSegmentosA)
            {
                // Scans the whole record array for the first batch header with the same
                // CodigoDoLote; if batch codes are duplicated, the earliest header wins.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.BancoTokio240HeaderDoLote)).Cast<Registros.BancoTokio240HeaderDoLote>().FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                if (headerDoLote != null)
                {
                    formaDePagamento = (MeldeVel.Infra.Arquivos.Pagamento.CNAB240.EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }
                // The authentication comes from the first Z in the same batch whose sequence
                // number is higher than this A segment's and lower than the next A segment's in
                // that batch. If no such Z exists, the authentication is left empty rather than null.
                var segmentoZ = listaDeSegmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                    && !listaDeSegmentosA.Any(a => a.CodigoDoLote == segmentoA.CodigoDoLote && a.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro && a.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
                // DataDeVencimento repeats DataDoPagamento here, while the other loops read a
                // separate due-date field. Both account objects carry only the bank code. The cast
                // of TipoDeMovimento does not validate the number, so an unknown code becomes an
                // unnamed enum value.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    ContaFavorecido = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    NumeroDaConta = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    FormaDePagamento = formaDePagamento
                });
            }

            foreach (var segmentoJ in listaDeSegmentosJ)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.BancoTokio240HeaderDoLote)).Cast<Registros.BancoTokio240HeaderDoLote>().FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);
                if (headerDoLote != null)
                {
                    formaDePagamento = (MeldeVel.Infra.Arquivos.Pagamento.CNAB240.EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }
                // Same matching rule as for A segments. Example: batch 2 holds J at sequence 1, Z
                // at 2, J at 3 and Z at 4. For J 1 the candidates are Z 2 and Z 4; Z 2 comes first
                // in the sorted list and no J lies between 1 and 2, so Z 2 is used. For J 3 only Z
                // 4 qualifies.
                var segmentoZ = listaDeSegmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                    && !listaDeSegmentosJ.Any(j => j.CodigoDoLote == segmentoJ.CodigoDoLote && j.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro && j.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
                // DataDeVencimento comes from the J segment's own DataDeVencimento field rather
                // than from the payment date.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria
                    {
                        Nome = segmentoJ.NomeDoFavorecido
                    },
                    ContaFavorecido = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    NumeroDaConta = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoJ.CodigoDoBanco
                    },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    FormaDePagamento = formaDePagamento
                });
            }

            foreach (var segmentoO in listaDeSegmentosO)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.BancoTokio240HeaderDoLote)).Cast<Registros.BancoTokio240HeaderDoLote>().FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote);
                if (headerDoLote != null)
                {
                    formaDePagamento = (MeldeVel.Infra.Arquivos.Pagamento.CNAB240.EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }
                // Only other O segments between the two sequence numbers block a Z, so A or J
                // segments in the same batch never stop an O from taking a Z that follows them.
                // The A and J loops ignore other segment kinds in the same way.
                var segmentoZ = listaDeSegmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoO.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro
                    && !listaDeSegmentosO.Any(o => o.CodigoDoLote == segmentoO.CodigoDoLote && o.NumeroSequencialDoRegistro > segmentoO.NumeroSequencialDoRegistro && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
                // The concessionaire or agency name fills Cedente. The numbers assigned by the
                // company and by the bank map to SeuNumero and NossoNumero.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumTiposDeMovimentoGenerico)segmentoO.TipoDeMovimento,
                    DataDePagamento = segmentoO.DataDoPagamento,
                    DataDeVencimento = segmentoO.DataDoVencimento,
                    Cedente = new MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria
                    {
                        Nome = segmentoO.NomeDaConcessionariaOuOrgao
                    },
                    ContaFavorecido = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    NumeroDaConta = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoO.CodigoDoBanco
                    },
                    SeuNumero = segmentoO.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoO.ValorAPagar,
                    NossoNumero = segmentoO.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoO.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    FormaDePagamento = formaDePagamento
                });
            }

            foreach (var segmentoN in listaDeSegmentosN2Darf)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.BancoTokio240HeaderDoLote)).Cast<Registros.BancoTokio240HeaderDoLote>().FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote);
                if (headerDoLote != null)
                {
                    formaDePagamento = (MeldeVel.Infra.Arquivos.Pagamento.CNAB240.EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }
                // Same lookup for DARF records, with the exclusion limited to other N2Darf
                // segments of the batch.
                var segmentoZ = listaDeSegmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoN.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro
                    && !listaDeSegmentosN2Darf.Any(n => n.CodigoDoLote == segmentoN.CodigoDoLote && n.NumeroSequencialDoRegistro > segmentoN.NumeroSequencialDoRegistro && n.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));
                // The contributor fills Cedente, and DataVencimento supplies the due date.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (MeldeVel.Infra.Arquivos.Pagamento.Enums.EnumTiposDeMovimentoGenerico)segmentoN.TipoDeMovimento,
                    DataDePagamento = segmentoN.DataDoPagamento,
                    DataDeVencimento = segmentoN.DataVencimento,
                    Cedente = new MeldeVel.Infra.Arquivos.Bancos.EntidadeBancaria
                    {
                        Nome = segmentoN.Contribuinte
                    },
                    ContaFavorecido = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco
                    },
                    NumeroDaConta = new MeldeVel.Infra.Arquivos.Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoN.CodigoDoBanco
                    },
                    SeuNumero = segmentoN.NumeroDocAtribuidoPelaEmpresa,
                    ValorDoPagamento = segmentoN.ValorDoPagamento,
                    NossoNumero = segmentoN.NumeroaDocAtribuidoPeloBanco,
                    OcorrenciasDeRetorno = segmentoN.OcorrenciasDeRetorno.ListaDeStringsPorGroupDe(2),
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoEletronicaDoPagamento ?? "",
                    FormaDePagamento = formaDePagamento
                });
            }
        }

        static Registros.BancoTokio240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault returns null when no file header was parsed and throws
            // InvalidOperationException when the array holds more than one.
            return listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Registros.BancoTokio240HeaderArquivo)).Cast<Registros.BancoTokio240HeaderArquivo>().SingleOrDefault();
        }

        static void PreencheHeader(Registros.BancoTokio240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // A null header leaves the account untouched: no bank, agency, account, company or
            // agreement data is set, but payments are still filled by the caller.
            if (headerDoArquivo == null) return;
            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            // The numeric inscription type is cast straight to the generic enum with no range
            // check.
            contaCorrente.Sacado.TipoDeInscricao = (MeldeVel.Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            // The agreement code and the file origin code are copied as read, with no conversion.
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }
    }
}
