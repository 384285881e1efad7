/*
 * Reads a PIX charge return file and turns its detail records into charge occurrences on the
 * account. The FileHelpers engine sends each line through RecordSelector, which classifies it as
 * header, trailer or one of three detail kinds by its leading characters; any line matching none
 * aborts the read. ConvertaListaDeRegistrosEmOcorrenciaCobranca then calls
 * PreencheListaDeRegistro. That method replaces the account's occurrences, copies header data to
 * the account and builds one occurrence per first-kind detail. The second- and third-kind details
 * whose sequence numbers follow it by one and two are attached to that occurrence.
 */
using System;
using System.Collections;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Pix.Pix750
{
    public class RetornoBancoItauCobPix750 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoItauCobPix750()
        {
            LayoutBancario = new BancoItauCobPix750Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoItauCobPix750HeaderRetorno),
                typeof(BancoItauCobPix750Detalhe1Retorno),
                typeof(BancoItauCobPix750Detalhe2Retorno),
                typeof(BancoItauCobPix750Detalhe3Retorno),
                typeof(BancoItauCobPix750TrailerRetorno));

        /// <summary>
        /// Header and trailer are tested before details. A line that fits none throws with its
        /// text, so one unknown line fails the whole file.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoItauCobPix750HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCobPix750TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoItauCobPix750Detalhe1Retorno);
                return true;
            }

            if (SeForDetalhe2(recordString))
            {
                type1 = typeof(BancoItauCobPix750Detalhe2Retorno);
                return true;
            }

            if (SeForDetalhe3(recordString))
            {
                type1 = typeof(BancoItauCobPix750Detalhe3Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This reader does not build record lists, and calling this throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// A line that starts with the prefix but is shorter than 34 characters makes Substring
        /// throw, not return false.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}")
               && recordString.Substring(11, 3).Equals("PIX")
               && recordString.Substring(26, 8).Equals(BancoIspb.ObterPor("341").CodigoIspb ?? "");

        /// <summary>
        /// The trailer is recognised by "9" plus the return file type, followed by the ISPB at
        /// positions 5 to 12, after the two-digit service type, as the trailer record lays them out.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
            => recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}")
               && recordString.Substring(4, 8).Equals(BancoIspb.ObterPor("341").CodigoIspb ?? "");

        /// <summary>
        /// Detail kinds are told apart only by their first three characters. Header lines begin
        /// with "0" and trailer lines with "9", so the prefixes cannot overlap.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private static bool SeForDetalhe2(string recordString) => recordString.StartsWith("201") || recordString.StartsWith("202");
        private static bool SeForDetalhe3(string recordString) => recordString.StartsWith("301") || recordString.StartsWith("302");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Cleared first so a repeated read replaces the occurrences rather than adding to
            // them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Records are grouped by exact runtime type. Only the first header, if any, is used.
            var header = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoItauCobPix750HeaderRetorno))
                .Cast<BancoItauCobPix750HeaderRetorno>().FirstOrDefault();
            var detalhes1 = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoItauCobPix750Detalhe1Retorno))
                .Cast<BancoItauCobPix750Detalhe1Retorno>().ToList();
            var detalhes2 = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoItauCobPix750Detalhe2Retorno))
                .Cast<BancoItauCobPix750Detalhe2Retorno>().ToList();
            var detalhes3 = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoItauCobPix750Detalhe3Retorno))
                .Cast<BancoItauCobPix750Detalhe3Retorno>().ToList();

            // With no header, the account's date, file name and bank stay as they were, and that
            // bank is copied into each occurrence.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name: "ret/a.txt" becomes "a.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = BancoIspb.ObterPorIspb(header.IspbRecebedor).Codigo;
            }

            var layout = (ILayoutDeCobranca)LayoutBancario;

            var ocorrenciasBancarias = layout.ObterOcorrenciaBancarias();
            var linhaAtual = 0;
            var totalDeLinhas = detalhes1.Count;
            foreach (var detalhe1Retorno in detalhes1)
            {
                linhaAtual++;
                // Progress is reported on every 500th detail: 1200 details give calls at 500 and
                // 1000. There is none at the end and none below 500.
                if (linhaAtual % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {linhaAtual} de {totalDeLinhas}"; 
                    progresso?.Invoke(linhaAtual, totalDeLinhas, mensagem);
                }

                // This is null for a code missing from the layout's list, and then only the date
                // and paid value can mark a payment.
                var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var descricaoMotivo = new List<MotivoOcorrencia>();
                // The date comes from the detail's DataPagamento field. When it yields
                // DateTime.MinValue, the detail's DataOcorrencia replaces it before it is written
                // as DataCredito.
                var dataOcorrencia = detalhe1Retorno.DataPagamento.ConverteStringParaData("ddMMyyyy");
                var dataPagamento = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A payment is a set date with a positive paid value, or an occurrence whose
                // status is Baixado.
                var pagamento = (dataOcorrencia != DateTime.MinValue && detalhe1Retorno.ValorPago > decimal.Zero) ||
                                ocorrenciaBancaria?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado;

                if (dataOcorrencia == DateTime.MinValue) dataOcorrencia = detalhe1Retorno.DataOcorrencia;

                // Leading zeros are stripped from the control number: "000123 " becomes "123".
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.IdentificadorDocumento,
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta.Trim(),
                    DataOcorrencia = dataPagamento,
                    MotivosOcorrencia = descricaoMotivo,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0')?.Trim(),
                    NumeroDocumento = detalhe1Retorno.IdentificadorDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMulta,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifas,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamento,
                    ModalidadeId = layout.ModalidadeDeBoleto.To<int>(),
                };

                // Records are paired by sequence number: a first-kind detail numbered 10 takes the
                // second-kind detail 11 and the third-kind detail 12. Missing partners leave
                // TxIdPix, link and QR code unset. Each lookup scans its whole list.
                var detalhe2Retorno = detalhes2.FirstOrDefault(x => x.SequencialArquivo.To<int>() == detalhe1Retorno.SequencialArquivo.To<int>() + 1);
                if (detalhe2Retorno != null)
                {
                    ocorrenciaCobranca.TxIdPix = detalhe2Retorno.IdentificadorDocumento?.Trim();
                    ocorrenciaCobranca.LinkUrlPix = detalhe2Retorno.PixLink?.Trim();
                }

                var detalhe3Retorno = detalhes3.FirstOrDefault(x => x.SequencialArquivo.To<int>() == detalhe1Retorno.SequencialArquivo.To<int>() + 2);
                if (detalhe3Retorno != null)
                {
                    ocorrenciaCobranca.QrCodePix = detalhe3Retorno.EmvDoQrCode?.Trim();
                }

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same account instance this reader holds, with its occurrences already
        /// replaced.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
