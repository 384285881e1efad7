/*
 * Parses a Sicredi CNAB 400 return file with a FileHelpers MultiRecordEngine and turns the parsed
 * lines into collection occurrences on the inherited ContaCorrenteCobranca. RecordSelector picks
 * each line's record class from its leading characters.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca hands the parsed objects to
 * PreencheListaDeRegistro. That method clears the occurrence list, reads the first header, and
 * builds one OcorrenciaCobranca per type-1 detail. It also attaches the type-8 QR record that
 * immediately follows the detail and reports progress every 500 details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400.Registros.Retorno;

using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab400
{
    /// <summary>
    ///     Leitor de arquivos de cobrança do banco Sicredi no padrão CNAB 400.
    /// </summary>
    public class RetornoBancoSicrediCob400 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// construtor do layout
        /// </summary>
        public RetornoBancoSicrediCob400()
        {
            // The layout is set in the constructor, so it is present on the instance before any
            // other member runs.
            LayoutBancario = new BancoSicrediCob400Layout();
        }

        /// <summary>
        ///     Cria a engine do File Helpers.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type RecordSelector can return must be listed here, including the type-8 QR
            // record, or the engine cannot build that line.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoSicrediCob400Header), typeof(BancoSicrediCob400Detalhe1Retorno),
                typeof(BancoSicrediCob400TrailerRetorno), typeof(BancoSicrediCob400Detalhe8Retorno));
        }

        /// <summary>
        ///     Define o tipo de registro a ser lido de acordo com o início do registro.
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="recordString">registro do arquivo</param>
        /// <returns></returns>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer are tested first, then details; the prefixes "0", "9", "1" and
            // "8" do not overlap, so the order only affects which check runs.
            if (ValidaHeadersTrailers(recordString, out Type type))
            {
                return type;
            }

            if (ValidaDetalhes(recordString, out Type type1))
            {
                return type1;
            }

            // Any unmatched line aborts the whole read, for example a blank line or a
            // "0...RETORNO" header whose bank code at positions 77–79 is not 748.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoSicrediCob400Header);
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoSicrediCob400TrailerRetorno);
            }
            else
            {
                type = null;
                return false;
            }

            return true;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoSicrediCob400Detalhe1Retorno);
            }
            else if (SeForDetalhe8(recordString))
            {
                type1 = typeof(BancoSicrediCob400Detalhe8Retorno);
            }
            else
            {
                type1 = null;
                return false;
            }

            return true;
        }

        private static bool SeForDetalhe8(string recordString)
        {
            // Type-8 lines carry the QR data that PreencheListaDeRegistro pairs with the preceding
            // type-1 detail by sequence number.
            return recordString.StartsWith("8");
        }

        /// <summary>
        ///     Não suportado por este leitor.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // Throws NotSupportedException on every call; this reader only produces results
            // through the engine and ConvertaListaDeRegistrosEmOcorrenciaCobranca.
            throw new NotSupportedException();
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The prefix is "0", then the integer value of EnumTipoDeArquivo.Retorno, then
            // "RETORNO". Because of &&, Substring runs only when the prefix matches, but then a
            // line shorter than 79 characters throws ArgumentOutOfRangeException.
            return recordString.StartsWith("0" + EnumTipoDeArquivo.Retorno.To<int>() +
                                           "RETORNO") &&
                   recordString.Substring(76, 3).Equals("748");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("9");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("1");
        }

        /// <summary>
        ///     Responsável por ler os registros do arquivo relativo as suas respectivas classes.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeExtrato"></param>
        /// <param name="progresso"></param>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The list is cleared first, so reading again with the same instance replaces earlier
            // occurrences instead of appending to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. Without one, DataDoArquivo, NomeArquivo and Banco
            // keep their previous values and each occurrence's ContaBancaria is null.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoSicrediCob400Header)).Cast<BancoSicrediCob400Header>().FirstOrDefault();
            var detalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoSicrediCob400Detalhe1Retorno)).Cast<BancoSicrediCob400Detalhe1Retorno>().ToList();
            var qrCode = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoSicrediCob400Detalhe8Retorno)).Cast<BancoSicrediCob400Detalhe8Retorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name part of the stored name, e.g. "entrada/ret01.crt"
                // becomes "ret01.crt".
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = "748";
            }

            var ocorrencias = new TabelasDoBancoSicredi400().OcorrenciaBancarias();
            var totalLinhas = 0;

            foreach (var detalhe1Retorno in detalhes)
            {
                #region Feedback

                totalLinhas++;

                var totalDeLinhasASeremLidas = detalhes.Count;

                // Progress is reported only on multiples of 500: with 1200 details the callback
                // fires at 500 and 1000, and the final count is never reported; a null callback is
                // skipped.
                var isIntervalo = (totalLinhas % 500 == 0);

                if (isIntervalo)
                {
                    var msgProgresso = $"Realizando a leitura do arquivo, ocorrências lidas {totalLinhas} de {totalDeLinhasASeremLidas}";
                    progresso?.Invoke(totalLinhas, totalDeLinhasASeremLidas, msgProgresso);
                }

                #endregion

                // Splits the rejection-reason field with ListaDeStringsPorGroupDe(2); each piece
                // is looked up as a reason code such as "00".
                var motivos = detalhe1Retorno.MotivosRejeicao.ListaDeStringsPorGroupDe(2);
                
                // The occurrence code may be missing from the Sicredi table. In that case reasons
                // keep their raw code with an empty description, and the Baixado fallback below
                // cannot apply.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var listaMotivoOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var ocorrenciaBancariaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A "00" reason is dropped only when the table has no entry for it; any other
                    // unknown code is still kept.
                    if (ocorrenciaBancariaMotivo == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };
                    listaMotivoOcorrencia.Add(motivoOcorrencia);
                }

                // The credit date uses an eight-digit year and the occurrence date a two-digit
                // year. A credit date equal to DateTime.MinValue is treated below as "no credit
                // date".
                var dataCredito = detalhe1Retorno.DataDoCredito.ConverteStringParaData("yyyyMMdd");

                var dataOcorrencia = detalhe1Retorno.DataDaOcorrencia.ConverteStringParaData("ddMMyy").ToString("dd/MM/yyyy");

                // A line counts as a payment when it has both a credit date and a paid value above
                // zero.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;

                // Fallback: a positive paid value on an occurrence whose table status is Baixado
                // also counts. For example, ValorPago 150.00 with no credit date becomes a payment
                // credited on the occurrence date.
                if (!pagamento && (detalhe1Retorno.ValorPago > 0 && ocorrencia?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado))
                {
                    pagamento = true;

                    if (dataCredito == DateTime.MinValue)
                    {
                        dataCredito = detalhe1Retorno.DataDaOcorrencia.ConverteStringParaData("ddMMyy");
                    }
                }

                // NumeroControle drops leading zeros and then trims, e.g. "0001234 " becomes
                // "1234", and "000" becomes an empty string.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                { 
                    NossoNumero = detalhe1Retorno.NossoNumero?.Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    ContaBancaria = header?.Convenio,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaMotivoOcorrencia,
                    NumeroControle = detalhe1Retorno.NumeroDoDocumento?.TrimStart('0')?.Trim(),
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorTaxaCobranca = detalhe1Retorno.ValorDaTarifa.ConvertTo2Decimal(),
                    ValorOutrasDespesas = detalhe1Retorno.TaxaDeProtesto.ConvertTo2Decimal(),
                    ValorMultaPaga = detalhe1Retorno.ValorDeMulta,
                    ValorAbatimento = detalhe1Retorno.ValorDoAbatimento,
                    ValorJurosPago = detalhe1Retorno.ValorDeJuros,
                    ValorDesconto = detalhe1Retorno.ValorDoDesconto,
                    Pagamento = pagamento
                };

                // Uses the type-8 record whose sequence number is exactly one past this
                // detail's, so a QR record is expected to follow its detail line. A detail with
                // no QR record right after it gets no QR data.
                var buscaDados = qrCode.FirstOrDefault(x => x.SequencialArquivo.To<int>() == (detalhe1Retorno.SequencialArquivo.To<int>() + 1));

                // When no matching type-8 record exists, TxIdPix, LinkUrlPix and QrCodePix are
                // left unset on this occurrence.
                if (buscaDados != null)
                {
                    // The QR code is obtained by passing the record's URL to BolePix with both
                    // other arguments null.
                    var qrCodePix = new BolePix(buscaDados.UrlQrCode, null, null).RetornoQrCode();

                    ocorrenciaCobranca.TxIdPix = buscaDados.TxIdQrCode;
                    ocorrenciaCobranca.LinkUrlPix = buscaDados.UrlQrCode;
                    ocorrenciaCobranca.QrCodePix = qrCodePix;
                }

                ocorrenciaCobranca.ModalidadeId = ObterModalidadeCobranca(detalhe1Retorno);

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Maps the wallet letter to a boleto modality; any letter other than A to D falls back to
        /// the account's configured modality.
        /// </summary>
        private int ObterModalidadeCobranca(BancoSicrediCob400Detalhe1Retorno detalhe1Retorno)
        {
            switch (detalhe1Retorno.TipoCarteira)
            {
                case "A":
                    return ModalidadeDeBoletoEnum.Normal.To<int>();
                case "B":
                    return ModalidadeDeBoletoEnum.Garantia.To<int>();
                case "C":
                    return ModalidadeDeBoletoEnum.Descontado.To<int>();
                case "D":
                    return ModalidadeDeBoletoEnum.Vinculado.To<int>();
                default:
                    // Covers blank or unexpected wallet values, such as "E" or "", by using
                    // ContaCorrenteCobranca.ModalidadeDeCobranca.
                    return ContaCorrenteCobranca.ModalidadeDeCobranca.To<int>();
            }
        }

        #region Metodos Abstratos

        /// <summary>
        /// Responsavel por fazer a leitura dos registros e converter os dados para um objeto.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeExtrato"></param>
        /// <param name="progresso"></param>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // All results are written into the inherited ContaCorrenteCobranca, which is why
            // nothing is returned from the fill step.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            // Returns the same instance that was just filled, so any caller holding it sees the
            // updated occurrences.
            return ContaCorrenteCobranca;
        }

        #endregion
    }
}
