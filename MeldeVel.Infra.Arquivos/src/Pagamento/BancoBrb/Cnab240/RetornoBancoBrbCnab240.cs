/*
 * Reads a CNAB 240 payment return file into a ContaCorrente holding the account data and one
 * TransacaoDePagamento per payment. The engine from CrieEngineDeGeracaoDoArquivo calls
 * RecordSelector for each line. RecordSelector tells the record type from fixed character
 * positions and throws on any line it cannot place. ConvertaListaDeRegistrosEmContaCorrente then
 * takes the parsed records as one array. It fills the account from the single file header and
 * builds payments from segments A, using batch headers for the payment form and segments Z for the
 * authentication.
 */
using MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros.Lote1;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240
{
    public class RetornoBancoBrbCnab240 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoBancoBrbCnab240() 
        {
            LayoutBancario = new BancoBrbCnab240Layout();
        }

        /// <summary>
        /// Every type RecordSelector can return is registered here, so a type added to the selector
        /// must also be added to this list.
        /// </summary>
        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new FileHelpers.MultiRecordEngine(new FileHelpers.RecordTypeSelector(RecordSelector),
            typeof(BancoBrb240HeaderArquivo),
            typeof(BancoBrb240TrailerDoArquivo),
            typeof(BancoBrb240TrailerDoLote),
            typeof(BancoBrb240HeaderDoLoteV045),
            typeof(BancoBrb240SegmentoA),
            typeof(BancoBrb240SegmentoB),
            typeof(BancoBrb240SegmentoZ));

        #region RecordSelector
        /// <summary>
        /// Tries headers, then detail segments, then trailers, and returns the first match; a line
        /// none of them accepts stops the read with an exception quoting the whole line. The
        /// position checks call Substring, so a line too short for a checked position throws
        /// ArgumentOutOfRangeException before that message is reached.
        /// </summary>
        private Type RecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type type)) return type;

            if (ValidaDetalhes(recordString, out Type type1)) return type1;

            if (ValidaTrailer(recordString, out Type type2)) return type2;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        #region Header
        /// <summary>
        /// The file header test runs first; a file header has "0" at character 8, so it can never
        /// also pass the batch header test, which needs "1" there.
        /// </summary>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBrb240HeaderArquivo);
                return true;
            }
            if (SeForHeaderDoLoteV045(recordString))
            {
                type = typeof(BancoBrb240HeaderDoLoteV045);
                return true;
            }

            type = null;
            return false;
        }

        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("07000000");
        /// <summary>
        /// Checks record type and operation at characters 8 and 9 and the batch layout at
        /// characters 14 to 16, skipping the service and payment-form digits at 10 to 13.
        /// </summary>
        private bool SeForHeaderDoLoteV045(string recordString) => recordString.Substring(7,2) == "1C" && recordString.Substring(13,3) == "045".PadLeft(3,'0');
        #endregion

        #region Detalhes
        /// <summary>
        /// A detail line with any segment letter other than A, B or Z returns false here; it then
        /// fails the trailer tests too and ends in RecordSelector's exception.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if(SeforSegmentoA(recordString))
            {
                type1 = typeof(BancoBrb240SegmentoA);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type1 = typeof(BancoBrb240SegmentoB);
                return true;
            }

            if(SeForSegmentoZ(recordString))
            {
                type1 = typeof(BancoBrb240SegmentoZ);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Character 14 holds the segment letter, right after the five-digit record sequence number
        /// at characters 9 to 13.
        /// </summary>
        private bool SeforSegmentoA(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13,1) == "A";

        private bool SeForSegmentoB(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13,1) == "B";

        private bool SeForSegmentoZ(string recordString) => SeForTipoDeRegistroDetalhe(recordString) && recordString.Substring(13,1) == "Z";

        /// <summary>
        /// Shared by the three segment tests: bank code at characters 1 to 3 and record type "3" at
        /// character 8.
        /// </summary>
        private bool SeForTipoDeRegistroDetalhe(string recordString) => recordString.StartsWith("070") && recordString.Substring(7,1) == "3";
        #endregion

        #region Trailer
        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTrailerDoLote(recordString))
            {
                recordSelector1 = typeof(BancoBrb240TrailerDoLote);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                recordSelector1 = typeof(BancoBrb240TrailerDoArquivo);
                return true;
            }

            recordSelector1 = null;
            return false;
        }

        private static bool SeForTrailerDoLote(string recordString) => recordString.Substring(0, 3) == "070" && recordString.Substring(7, 1) == "5";

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("07099999");
        #endregion

        #endregion

        /// <summary>
        /// Fills the header data first and the payments second. With no file header, the account
        /// keeps the values ContaCorrente starts with, and payments are still added.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();

            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);

            PreencheHeader(headerDoArquivo, contaCorrente);

            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);

            return contaCorrente;
        }

        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {

            // Left as a deferred query, so it runs again in the foreach and in each Any call of
            // the segment Z search.
            var listaDeSegmentoA = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoBrb240SegmentoA)).Cast<BancoBrb240SegmentoA>();
            // Sorted by sequence number so that FirstOrDefault below takes the nearest later
            // segment Z. Example in one batch: A at 1, Z at 3 and A at 4, with no Z after 4, gives
            // the first A the Z at 3 and the second A an empty authentication. With A at 1, A at 2
            // and Z at 3, the first A gets nothing, because the A at 2 lies between.
            var listaDeSegmentosZ = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoBrb240SegmentoZ)).Cast<BancoBrb240SegmentoZ>().OrderBy(x => x.NumeroSequencialDoRegistro).ToList();

            foreach (var segmentoA in listaDeSegmentoA)
            {
                // Takes the first batch header with the same batch number; this search runs over
                // the whole record array for every payment.
                var headerDoLote = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(BancoBrb240HeaderDoLoteV045))
                                                                .Cast<BancoBrb240HeaderDoLoteV045>().FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote);
                // With no matching batch header, the form stays at the enum's default, the value
                // 0.
                var formaDePagamento = default(EnumFormaDePagamento);
                if (headerDoLote != null)
                {
                    formaDePagamento = (EnumFormaDePagamento)headerDoLote.FormaDePagamento;
                }

                // No segment Z before the next payment of the batch means an empty authentication, not null.
                var segmentoZ = listaDeSegmentosZ.FirstOrDefault(x => x.CodigoDoLote == segmentoA.CodigoDoLote && x.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro
                    && !listaDeSegmentoA.Any(p => p.CodigoDoLote == segmentoA.CodigoDoLote && p.NumeroSequencialDoRegistro > segmentoA.NumeroSequencialDoRegistro && p.NumeroSequencialDoRegistro < x.NumeroSequencialDoRegistro));

                // Both dates come from segment A's payment date, and both account identifications
                // receive only segment A's bank code.
                var transacao = new TransacaoDePagamento
                {
                    TipoDeMovimento = (Enums.EnumTiposDeMovimentoGenerico)segmentoA.TipoDeMovimento,
                    DataDePagamento = segmentoA.DataDoPagamento,
                    DataDeVencimento = segmentoA.DataDoPagamento,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = segmentoA.NomeDoFavorecido
                    },
                    ContaFavorecido = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = segmentoA.CodigoDoBanco,
                    },
                    SeuNumero = segmentoA.SeuNumero,
                    ValorDoPagamento = segmentoA.ValorDoPagamento,
                    NossoNumero = segmentoA.NossoNumero,
                    OcorrenciasDeRetorno = segmentoA.Ocorrencias.ListaDeStringsPorGroupDe(2),
                    FormaDePagamento = formaDePagamento,
                    AutenticacaoDoPagamento = segmentoZ?.AutenticacaoBancariaProtocolo ?? ""
                };

                contaCorrente.ListaDePagamentos.Add(transacao);

            }
        }


        /// <summary>
        /// Returns null when the file has no header and throws InvalidOperationException when it
        /// has more than one.
        /// </summary>
        private static BancoBrb240HeaderArquivo BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno
                                    .Where(c => c.GetType() == typeof(BancoBrb240HeaderArquivo))
                                    .Cast<BancoBrb240HeaderArquivo>().SingleOrDefault();
        }

        private static void PreencheHeader(BancoBrb240HeaderArquivo headerDoArquivo, ContaCorrente contaCorrente)
        {

            if (headerDoArquivo == null) return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoDoBanco;
            contaCorrente.Sacado.TipoDeInscricao = (Bancos.EnumTipoDeInscricaoGenerico)(headerDoArquivo.TipoDaInscricaoDaEmpresa);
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
