/*
 * Reads a Bradesco PIX return file. RecordSelector classifies each line by its leading characters
 * so that MultiRecordEngine parses it into a header, one of four detail kinds, or a trailer.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then calls PreencheListaDeRegistro, which replaces
 * the account's occurrence list with one entry per detail-1 record. Each entry gets reason codes
 * resolved through the layout's occurrence catalogue, plus the PIX link or QR code from detail-3
 * or detail-4 records, matched by sequence number. Writing is not supported, so this class is a
 * reader only.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750
{
    public class RetornoBancoBradescoCobPix750 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCobPix750()
        {
            LayoutBancario = new BancoBradescoCobPix750Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector decides each line's record type before parsing, so every line must
            // match one of the registered classes.
            var engine = new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                                typeof(BancoBradescoCobPix750HeaderRetorno),
                                                typeof(BancoBradescoCobPix750Detalhe1Retorno),
                                                typeof(BancoBradescoCobPix750Detalhe2Retorno),
                                                typeof(BancoBradescoCobPix750Detalhe3Retorno),
                                                typeof(BancoBradescoCobPix750Detalhe4Retorno),
                                                typeof(BancoBradescoCobPix750TrailerRetorno));

            return engine;
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Headers and trailers are checked first; a line starting with "0" or "9" that fails
            // those checks also fails the detail checks, so it throws.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            // Any unrecognised line aborts the whole read and puts the offending text in the
            // message.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{ recordString }]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCobPix750HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCobPix750TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCobPix750Detalhe1Retorno);
                return true;
            }

            if (SeForDetalhe2(recordString))
            {
                type1 = typeof(BancoBradescoCobPix750Detalhe2Retorno);
                return true;
            }

            if (SeForDetalhe3(recordString))
            {
                type1 = typeof(BancoBradescoCobPix750Detalhe3Retorno);
                return true;
            }

            if (SeForDetalhe4(recordString))
            {
                type1 = typeof(BancoBradescoCobPix750Detalhe4Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This class only reads; building records for output throws.
            throw new NotSupportedException();
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header starts with "0", then the integer value of EnumTipoDeArquivo.Retorno, then
            // "RETORNO". It must also hold "PIX" at index 11 and Bradesco's ISPB at index 26. The
            // && short-circuit means Substring runs only after the prefix matches, yet a matching
            // line shorter than 34 characters still throws.
            var retorno = recordString.StartsWith(
                                    $"{"0"}" +
                                    $"{EnumTipoDeArquivo.Retorno.To<int>()}" +
                                    $"{"RETORNO"}")
                                    && recordString.Substring(11, 3).Equals("PIX")
                                    && recordString.Substring(26, 8).Equals(BancoIspb.ObterPor("237").CodigoIspb ?? "");
            return retorno;
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer starts with "9" and the Retorno type value and carries the ISPB at index
            // 4. A null ISPB becomes "", which an 8-character substring never equals.
            var retorno = recordString.StartsWith(
                                    $"{"9"}" +
                                    $"{EnumTipoDeArquivo.Retorno.To<int>()}")
                                    && recordString.Substring(4, 8).Equals(BancoIspb.ObterPor("237").CodigoIspb ?? "");
            return retorno;
        }

        /// <summary>
        /// Detail kinds are told apart solely by the first character.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("1");
        private static bool SeForDetalhe2(string recordString) => recordString.StartsWith("2");
        private static bool SeForDetalhe3(string recordString) => recordString.StartsWith("3");
        private static bool SeForDetalhe4(string recordString) => recordString.StartsWith("4");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Cleared first so that reading again replaces earlier occurrences rather than
            // appending to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var retornoHeaderArquivo = listaDeRegistrosDoArquivo
                                       .Where(c => c.GetType() == typeof(BancoBradescoCobPix750HeaderRetorno))
                                       .Cast<BancoBradescoCobPix750HeaderRetorno>().FirstOrDefault();

            // Each filter uses the exact runtime type; only detail 1, 3 and 4 records feed the
            // occurrences built below.
            var listaDeRegistrosDetalhe1 = listaDeRegistrosDoArquivo
                                           .Where(c => c.GetType() == typeof(BancoBradescoCobPix750Detalhe1Retorno))
                                           .Cast<BancoBradescoCobPix750Detalhe1Retorno>().ToList();

            var listaDeRegistrosDetalhe3 = listaDeRegistrosDoArquivo
                                          .Where(c => c.GetType() == typeof(BancoBradescoCobPix750Detalhe3Retorno))
                                          .Cast<BancoBradescoCobPix750Detalhe3Retorno>().ToList();

            var listaDeRegistrosDetalhe4 = listaDeRegistrosDoArquivo
                                          .Where(c => c.GetType() == typeof(BancoBradescoCobPix750Detalhe4Retorno))
                                          .Cast<BancoBradescoCobPix750Detalhe4Retorno>().ToList();

            // Without a header, the file date and bank keep their previous values.
            if (retornoHeaderArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = retornoHeaderArquivo.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                // The bank code is derived from the header's ISPB rather than taken from the file
                // directly.
                ContaCorrenteCobranca.Banco = BancoIspb.ObterPorIspb(retornoHeaderArquivo.IspbRecebedor).Codigo;
            }

            // LayoutBancario must implement ILayoutDeCobranca, or this cast throws
            // InvalidCastException.
            ILayoutDeCobranca leitorLayout = (ILayoutDeCobranca)LayoutBancario;

            var listaOcorrenciaBancarias = leitorLayout.ObterOcorrenciaBancarias();

            int progressoAtual = 0;
            int progressoTotal = listaDeRegistrosDetalhe1.Count;

            foreach (var detalhe1Retorno in listaDeRegistrosDetalhe1)
            {
                progressoAtual++;

                // Reports progress only every 500 records, e.g. 1200 details produce callbacks at
                // 500 and 1000 and none at the end.
                if (progressoAtual % 500 == 0)
                    progresso?.Invoke(progressoAtual, progressoTotal, $"Realizando a leitura do arquivo, ocorrências lidas {progressoAtual} de {progressoTotal}");

                // The error field is split into three-character reason codes, e.g. "001000" gives
                // "001" and "000".
                var motivosOcorrenciaCodigo = detalhe1Retorno.CodigoErro.ListaDeStringsPorGroupDe(3);
                var ocorrenciaBancaria = listaOcorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                List<MotivoOcorrencia> motivoOcorrencias = new List<MotivoOcorrencia>();

                foreach (var motivo in motivosOcorrenciaCodigo)
                {
                    // With no catalogue entry for the occurrence code, every reason lookup yields
                    // null.
                    OcorrenciaBancariaMotivo ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // An unmatched "000" is skipped as empty. Other unknown codes are kept with
                    // their raw code and an empty description.
                    if (ocorrenciaBancariaMotivo == null && motivo == "000")
                        continue;

                    MotivoOcorrencia motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };
                    motivoOcorrencias.Add(motivoOcorrencia);
                }

                var @dataDaOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                var dataDoCredito = detalhe1Retorno.DataOcorrencia;

                // A positive paid value or a catalogue status of 4 marks the occurrence as a
                // payment.
                var @pagamentoEfetivado = detalhe1Retorno.ValorPago > 0 || ocorrenciaBancaria?.StatusTitulo == 4;

                if (!pagamentoEfetivado)
                {
                    // For non-payments, DateTime.MinValue replaces the occurrence date before the
                    // credit date is formatted.
                    dataDoCredito = DateTime.MinValue;
                }

                // The identifier fills NossoNumero and NumeroDocumento untrimmed, and
                // NumeroControle trimmed.
                var ocorrenciaCobranca = new OcorrenciaCobranca()
                {
                    NossoNumero = detalhe1Retorno.IdentificadorDocumento,
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataDoCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta.Trim(),
                    DataOcorrencia = dataDaOcorrencia,
                    MotivosOcorrencia = motivoOcorrencias,
                    NumeroControle = detalhe1Retorno.IdentificadorDocumento.Trim(),
                    NumeroDocumento = detalhe1Retorno.IdentificadorDocumento,
                    ValorPago = detalhe1Retorno.ValorPago,
                    ValorMultaPaga = detalhe1Retorno.ValorMulta,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifas,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamentoEfetivado,
                    ModalidadeId = leitorLayout.ModalidadeDeBoleto.To<int>()
                };
                // Detail 3 is linked by a sequence number two above detail 1's, e.g. a detail 1 at
                // 10 pairs with a detail 3 at 12.
                var detalhe3pix = listaDeRegistrosDetalhe3.FirstOrDefault(x => x.SequencialArquivo.To<int>() == (detalhe1Retorno.SequencialArquivo.To<int>() + 2));
                if (detalhe3pix != null)
                {
                    ocorrenciaCobranca.LinkUrlPix = detalhe3pix.PixLink?.Trim();
                }
                // Uses the same +2 offset. When both records exist, detail 4's URL overwrites the
                // link taken from detail 3.
                var detalhe4pix = listaDeRegistrosDetalhe4.FirstOrDefault(x => x.SequencialArquivo.To<int>() == (detalhe1Retorno.SequencialArquivo.To<int>() + 2));
                if (detalhe4pix != null)
                {
                    ocorrenciaCobranca.LinkUrlPix = detalhe4pix.PixUrl?.Trim();
                    ocorrenciaCobranca.QrCodePix = detalhe4pix.EmvQrCode.Trim();
                }
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Fills the inherited ContaCorrenteCobranca in place and returns that same instance.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
