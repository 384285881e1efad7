/*
 * Reads a Bradesco CNAB 400 return file. A FileHelpers MultiRecordEngine sorts each line into a
 * header, type-1 detail, type-4 detail or trailer through RecordSelector. The parsed records are
 * then turned into OcorrenciaCobranca entries on the inherited ContaCorrenteCobranca. For each
 * type-1 detail, the code looks up its occurrence code in the bank's occurrence table and splits
 * the rejection field into two-character reason codes. It then decides whether the entry counts as
 * a payment and attaches Pix data from the type-4 record whose sequence number comes right after
 * it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400
{
    public class RetornoBancoBradescoCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400()
        {
            LayoutBancario = new BancoBradescoCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetorno),
                typeof(BancoBradescoCob400Detalhe1Retorno),
                typeof(BancoBradescoCob400Detalhe4Retorno),
                typeof(BancoBradescoCob400TrailerRetorno)
            );
        }

        /// <summary>
        /// Header and trailer are tested before details, though their first characters ("0", "9")
        /// differ from those of details ("1", "4"). A line that matches none of the patterns
        /// throws, which aborts reading the whole file.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out Type type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetorno);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1Retorno);
                return true;
            }
            if (SeForDetalhe4(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe4Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The prefix is "0", then the integer value of EnumTipoDeArquivo.Retorno, then
            // "RETORNO", and the bank code "237" must sit at zero-based index 76. Because of &&,
            // Substring only runs on lines that already match the prefix.
            return recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") && recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The trailer carries the bank code earlier than the header does, at zero-based index
            // 4, right after the "9" and the file-type digit.
            return recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only these two three-character prefixes count as type-1 details; any other line
            // starting with "1" falls through to the exception in RecordSelector.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private static bool SeForDetalhe4(string recordString)
        {
            return recordString.StartsWith("4");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The list is cleared first so that reading again with the same instance replaces
            // earlier occurrences instead of adding to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are filtered by exact runtime type. Only the first header is used, and
            // without one the account fields keep their previous values while each item's Banco
            // falls back to "237".
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetorno)).Cast<BancoBradescoCob400HeaderRetorno>().FirstOrDefault();
            var detalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1Retorno)).Cast<BancoBradescoCob400Detalhe1Retorno>().ToList();
            var detalhes4 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe4Retorno)).Cast<BancoBradescoCob400Detalhe4Retorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name part of whatever is already stored, dropping any
                // directory path.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var listaDeOcorrencias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            int progressoAtual = 0;
            int registrosATratar = detalhes.Count;
            foreach (var detalhe1Retorno in detalhes)
            {
                progressoAtual++;
                // Progress is reported only on multiples of 500. For example, 1200 details give
                // callbacks at 500 and 1000, with no final one at 1200.
                if (progressoAtual % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {progressoAtual} de {registrosATratar}";
                    progresso?.Invoke(progressoAtual, registrosATratar, msg);
                }

                // Splits the reason field into two-character codes. For example, "0300" yields
                // "03" and "00".
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrencia = listaDeOcorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var listaDeMotivos = new List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var motivoCodigo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is dropped only when the occurrence table does not list it for this
                    // occurrence. Any other unknown code is kept with an empty description, which
                    // also happens for every code when the occurrence itself is not in the table.
                    if (motivoCodigo == null && motivo == "00") continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoCodigo?.Codigo ?? motivo,
                        Descricao = motivoCodigo?.Descricao ?? ""
                    };

                    listaDeMotivos.Add(motivoOcorrencia);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A credit date equal to DateTime.MinValue is treated as absent. An entry is a
                // payment when it has both a credit date and a positive credit value.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // Occurrences whose status is Baixado get two extra chances to count as payments.
                // With no credit date but a credit value of 50, the occurrence date becomes the
                // credit date and the entry is a payment. With a credit date but a zero value, the
                // entry becomes a payment and the date stays unchanged.
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataCredito != DateTime.MinValue)
                {
                    pagamento = true;
                }

                var item = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = header?.Banco ?? "237",
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaDeMotivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    DataVencimentoTitulo = detalhe1Retorno.DataVencimento.ConverteStringParaData("ddMMyy").ConverteDataParaString("dd/MM/yyyy"),
                    Pagamento = pagamento
                };

                // A type-4 record belongs to this detail when its sequence number, read as an
                // integer, is exactly one higher. For example, detail 5 pairs with record 6. The
                // search scans all type-4 records for each detail.
                var detalhe4 = detalhes4.FirstOrDefault(x => x.SequencialRegistro.To<int>() == detalhe1Retorno.SequencialRegistro.To<int>() + 1);
                if (detalhe4 != null)
                {
                    // The same ChavePix value fills both the QR code field and the link field.
                    item.QrCodePix = detalhe4.ChavePix.Trim();
                    item.LinkUrlPix = detalhe4.ChavePix.Trim();
                    item.TxIdPix = detalhe4.Txid.Trim();
                }

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(item);
            }
        }

        /// <summary>
        /// Called by the base reader with the parsed records; returns the same inherited
        /// ContaCorrenteCobranca instance after filling it in place.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
