/*
 * Reads a CNAB240 return file for this bank and turns it into a ContaCorrente holding its
 * payments. The engine built here passes each line to a selector that tells, by fixed character
 * offsets, whether it is a file header, a V045 lot header, an A, B, J, J52 or Z detail, or a lot
 * or file trailer. Once the lines are parsed, the file header fills the account and holder data.
 * Each A and J detail then becomes a TransacaoDePagamento, taking its payment form from the
 * matching lot header and its authentication from a Z segment that follows it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240.Registros.Lote2;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoOriginal.Cnab240
{
    public class RetornoBancoOriginalCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoOriginalCnab240()
        {
            // Sets the inherited LayoutBancario to this bank's CNAB240 layout as soon as the
            // reader is built.
            LayoutBancario = new BancoOriginalCnab240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type that RecordSelector can return appears in this list. The lot header is
            // known only in its V045 form.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoOriginal240HeaderArquivo),
                typeof(BancoOriginal240TrailerDoArquivo),
                typeof(BancoOriginal240TrailerDoLote),
                typeof(BancoOriginal240HeaderDoLoteV045),
                typeof(BancoOriginal240SegmentoA),
                typeof(BancoOriginal240SegmentoB),
                typeof(BancoOriginal240SegmentoZ),
                typeof(BancoOriginal240SegmentoJ),
                typeof(BancoOriginal240SegmentoJ52));
        }

        /// <summary>
        /// Checks headers, then details, then trailers, and returns the first match. Each kind has
        /// its own character at offset 7: 0 for the file header, 1 for a lot header, 3 for details,
        /// 5 for a lot trailer and 9 for the file trailer. Detail segments are further split at
        /// offset 13, so at most one check can succeed for a given line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type tipo;
            if (ValidaHeaders(recordString, out tipo))
                return tipo;

            if (ValidaDetalhes(recordString, out tipo))
                return tipo;

            if (ValidaTrailer(recordString, out tipo))
                return tipo;

            // Any line that no check recognises raises this exception, with the full line text in
            // its message.
            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoOriginal240HeaderArquivo);
                return true;
            }

            if (SeForHeaderDoLoteV045(recordString))
            {
                type = typeof(BancoOriginal240HeaderDoLoteV045);
                return true;
            }

            type = null;
            return false;
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            // Matches the bank code followed by lot 0000 and record type 0. For example, with bank
            // code 212 the line must begin with 21200000.
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco + "00000");
        }

        private bool SeForHeaderDoLoteV045(string recordString)
        {
            // Requires 1 at offset 7, C at offset 8 and the text 045 at offsets 13 to 15. Unlike
            // the other checks it does not test the bank code. It reads up to offset 15, so a line
            // shorter than 16 characters that is not a file header throws
            // ArgumentOutOfRangeException from Substring instead of reaching the selector's own
            // message.
            return recordString.Substring(7, 2) == "1C" && recordString.Substring(13, 3) == "045".PadLeft(3, '0');
        }

        /// <summary>
        /// The segment letter sits at offset 13 of a detail line. J and J52 share the letter J and
        /// are told apart by offsets 17 to 18, so their order here does not change the result.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeforSegmentoA(recordString))
            {
                type = typeof(BancoOriginal240SegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type = typeof(BancoOriginal240SegmentoB);
                return true;
            }

            if (SeForSegmentoJ(recordString))
            {
                type = typeof(BancoOriginal240SegmentoJ);
                return true;
            }

            if (SeForSegmentoJ52(recordString))
            {
                type = typeof(BancoOriginal240SegmentoJ52);
                return true;
            }

            if (SeForSegmentoZ(recordString))
            {
                type = typeof(BancoOriginal240SegmentoZ);
                return true;
            }

            type = null;
            return false;
        }

        private bool SeforSegmentoA(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "A";
        }

        private bool SeForSegmentoB(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "B";
        }

        private bool SeForSegmentoJ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) != "52";
        }

        private bool SeForSegmentoJ52(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "J" && recordString.Substring(17, 2) == "52";
        }

        private bool SeForSegmentoZ(string recordString)
        {
            return SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13, 1) == "Z";
        }

        /// <summary>
        /// Every segment check starts here: the line must begin with the bank code and carry record
        /// type 3 at offset 7.
        /// </summary>
        private bool SeForTipoDeRegistroDetalhe(string recordString)
        {
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1) == "3";
        }

        /// <summary>
        /// A lot trailer is found by record type 5 at offset 7 with any lot number. The file
        /// trailer needs lot 9999 and type 9 right after the bank code.
        /// </summary>
        private bool ValidaTrailer(string recordString, out Type type)
        {
            if (SeForTrailerDoLote(recordString))
            {
                type = typeof(BancoOriginal240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoOriginal240TrailerDoArquivo);
                return true;
            }

            type = null;
            return false;
        }

        private bool SeForTrailerDoLote(string recordString)
        {
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco) && recordString.Substring(7, 1) == "5";
        }

        private bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith(ContaCorrente.CodigoDoBanco + "99999");
        }

        /// <summary>
        /// Fills the header data first, then the payments, on one new ContaCorrente.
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
        /// Payments are added in two passes: every A segment in file order first, then every J
        /// segment, so a file that mixes both is not kept in file order. formaDePagamento is shared
        /// by both loops. A segment whose lot has no V045 header keeps the previous segment's
        /// value, the J loop starts from the last A's value, and before any match it is the enum
        /// default.
        /// </summary>
        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // segmentosA and segmentosJ stay deferred LINQ queries, enumerated again on each loop
            // pass and inside the Z lookups. segmentosZ is materialised once.
            var segmentosA = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoOriginal240SegmentoA))
                .Cast<BancoOriginal240SegmentoA>();
            var segmentosJ = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoOriginal240SegmentoJ))
                .Cast<BancoOriginal240SegmentoJ>();
            // Sorting by sequence number lets FirstOrDefault below pick the nearest following Z.
            var segmentosZ = listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoOriginal240SegmentoZ))
                .Cast<BancoOriginal240SegmentoZ>()
                .OrderBy(x => x.NumeroSequencialDoRegistro)
                .ToList();
            var formaDePagamento = default(EnumFormaDePagamento);

            foreach (var segmentoA in segmentosA)
            {
                // The lot header is matched by equal CodigoDoLote text and the first match wins.
                // This scan over all records runs once per segment.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(BancoOriginal240HeaderDoLoteV045))
                    .Cast<BancoOriginal240HeaderDoLoteV045>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                if (headerDoLote != null)
                    formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;

                // The authentication is taken from the first Z in the same lot with a higher
                // sequence number and no other A segment in between, e.g. A at 3 and Z records
                // at 5 and 9 pick 5; without one it is an empty string.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote
                    && x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                    && !segmentosA.Any(o => o.CodigoDoLote == segmentoA.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // TipoDeMovimento and FormaDePagamento are plain integer casts, so codes with no
                // named enum member pass through unchanged. For A segments the due date is set to
                // the payment date, and both account identifications receive only the segment's
                // bank code.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new EntidadeBancaria { Nome = segmentoA.NomeDoFavorecido },
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoA.CodigoDoBanco },
                    NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoA.CodigoDoBanco },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }

            foreach (var segmentoJ in segmentosJ)
            {
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno
                    .Where(c => c.GetType() == typeof(BancoOriginal240HeaderDoLoteV045))
                    .Cast<BancoOriginal240HeaderDoLoteV045>()
                    .FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote);
                if (headerDoLote != null)
                    formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;

                // Same rule as for A, but only other J segments of the lot block a Z. With a J at
                // 4, a J at 6 and a Z at 7, the J at 4 gets an empty authentication and the J at 6
                // gets Z 7. An A segment in between does not block.
                var segmentoZ = segmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoJ.CodigoDoLote
                    && x.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                    && !segmentosJ.Any(o => o.CodigoDoLote == segmentoJ.CodigoDoLote
                        && o.NumeroSequencialDoRegistro > segmentoJ.NumeroSequencialDoRegistro
                        && o.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // Unlike A segments, J segments supply their own DataDeVencimento.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    TipoDeMovimento = (EnumTiposDeMovimentoGenerico)segmentoJ.TipoDeMovimento,
                    DataDePagamento = segmentoJ.DataDoPagamento,
                    DataDeVencimento = segmentoJ.DataDeVencimento,
                    Cedente = new EntidadeBancaria { Nome = segmentoJ.NomeDoFavorecido },
                    ContaFavorecido = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                    NumeroDaConta = new IdentificacaoDaContaCorrente { CodigoDoBanco = segmentoJ.CodigoDoBanco },
                    SeuNumero = segmentoJ.SeuNumero,
                    ValorDoPagamento = segmentoJ.ValorDoPagamento,
                    NossoNumero = segmentoJ.NossoNumero,
                    OcorrenciasDeRetorno = segmentoJ.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                });
            }
        }

        private static BancoOriginal240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // SingleOrDefault yields null when no file header was parsed and throws
            // InvalidOperationException when more than one was.
            return listaDeRegistrosDoArquivoDeRetorno
                .Where(c => c.GetType() == typeof(BancoOriginal240HeaderArquivo))
                .Cast<BancoOriginal240HeaderArquivo>()
                .SingleOrDefault();
        }

        private static void PreencheHeader(BancoOriginal240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {
            // Without a file header, the account's bank, holder, agency, account, covenant and
            // origin code keep the values new ContaCorrente() gave them.
            if (headerDoArquivo == null)
                return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)headerDoArquivo.TipoDaInscricaoDaEmpresa;
            contaCorrente.Sacado.CnpjCpf = headerDoArquivo.NumeroDaInscricaoDaEmpresa;
            contaCorrente.Sacado.Nome = headerDoArquivo.NomeDaEmpresa;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = headerDoArquivo.Agencia;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaAgencia = headerDoArquivo.DigitoDaAgencia;
            contaCorrente.NumeroDaConta.NumeroDaConta = headerDoArquivo.Conta;
            contaCorrente.NumeroDaConta.DigitoVerificadorDaConta = headerDoArquivo.DigitoDaConta;
            contaCorrente.NumeroDoConvenio = headerDoArquivo.CodigoDoConvenio;
            contaCorrente.CodigoDeOrigemDoArquivo = headerDoArquivo.CodigoDoArquivoRemessaRetorno;
        }
    }
}
