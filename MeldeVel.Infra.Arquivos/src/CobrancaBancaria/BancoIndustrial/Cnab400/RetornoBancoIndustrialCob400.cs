/*
 * Turns a CNAB 400 collection return file into the inherited ContaCorrenteCobranca. The engine
 * built here uses RecordSelector to sort each line into a header, a detail or a trailer record.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then fills that shared account from the parsed
 * records and returns it. Filling copies the header's date and bank, clears earlier occurrences
 * and turns each detail into an OcorrenciaCobranca, with reason codes looked up in the bank's
 * occurrence table. A progress callback runs every 500 details.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400
{

    public class RetornoBancoIndustrialCob400 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Sets the layout the base reader uses for this bank's return format.
        /// </summary>
        public RetornoBancoIndustrialCob400() =>
            LayoutBancario = new BancoIndustrialCob400Layout();


        /// <summary>
        /// The engine only knows these three record types, so each line must be matched to one of
        /// them by RecordSelector.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            MultiRecordEngine engine = new MultiRecordEngine(
                    new RecordTypeSelector(RecordSelector),
                    typeof(BancoIndustrialCob400HeaderRetorno),
                    typeof(BancoIndustrialCob400Detalhe1Retorno),
                    typeof(BancoIndustrialCob400TrailerRetorno));

            return engine;
        }

        /// <summary>
        /// Header and trailer checks run before the detail check. A line that matches none of them
        /// throws, which stops reading the whole file.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type result;

            if (ValidaHeadersTrailers(recordString, out result))
                return result;

            if (ValidaDetalhes(recordString, out result))
                return result;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoIndustrialCob400HeaderRetorno);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoIndustrialCob400TrailerRetorno);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type)
        {
            if (SeForDetalhe1(recordString))
            {
                type = typeof(BancoIndustrialCob400Detalhe1Retorno);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// A header line starts with "0", then the integer value of EnumTipoDeArquivo.Retorno, then
        /// "RETORNO", and must have "604" at index 76. Because of the &amp;&amp; operator, the
        /// Substring call only runs on lines that pass the prefix test.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76,3).Equals("604");

        /// <summary>
        /// A trailer line starts with "9" and the Retorno value, and must have "604" at index 4.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) =>
            recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4,3).Equals("604");

        /// <summary>
        /// Lines starting with "101" or "102" both map to the same detail type.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) =>
            recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing here stops occurrences from an earlier file piling up when the same reader
            // is used again.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Despite its name, this variable holds the first header record. If there is no
            // header, the account's date, name and bank keep their earlier values.
            var detailTrailer = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoIndustrialCob400HeaderRetorno)).Cast<BancoIndustrialCob400HeaderRetorno>().FirstOrDefault();
            var detalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoIndustrialCob400Detalhe1Retorno)).Cast<BancoIndustrialCob400Detalhe1Retorno>().ToList();

            if (detailTrailer != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = detailTrailer.DataGeracao;
                // Keeps only the file name and drops any directory part.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = detailTrailer.Banco;
            }

            var tabelasDoBanco = new TabelasDoBancoIndustrialCob400().OcorrenciaBancarias();

            var linhaAtual = 0;
            var total = detalhes.Count;
            foreach (var detalhe1Retorno in detalhes)
            {
                linhaAtual++;
                // Progress is reported only on every 500th detail. With 1200 details, it is
                // reported at 500 and 1000 and never at the end. A null callback is skipped.
                if (linhaAtual % 500 == 0)
                { progresso?.Invoke(linhaAtual, total, $"Realizando a leitura do arquivo, ocorrências lidas {linhaAtual} de {total}"); }

                // Breaks the rejection field into two-character codes, which are matched one by
                // one against the occurrence's reasons.
                var motivosLeitura = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // If the occurrence code is not in the table, ocorrencia is null. Every reason
                // then keeps its raw code with an empty description.
                var ocorrencia = tabelasDoBanco.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in motivosLeitura)
                {
                    var motivoOcorrenciaBancaria = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is dropped only when the table has no entry for it. Other unknown codes
                    // are still kept.
                    if (motivoOcorrenciaBancaria == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrenciaBancaria?.Codigo ?? motivo,
                        Descricao = motivoOcorrenciaBancaria?.Descricao ?? ""
                    };

                    motivosOcorrencia.Add(motivoOcorrencia);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A detail counts as paid when the credit date parses to something other than
                // DateTime.MinValue and ValorPago is positive.
                var conciliado = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;

                // Fallback for details that are not yet reconciled: if the table gives this
                // occurrence the Baixado status and something was paid, the occurrence date
                // becomes the credit date and the detail is marked as paid.
                if ((!conciliado && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>()) && detalhe1Retorno.ValorPago > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    conciliado = true;
                }

                // ValorCredito takes the record's ValorPago, while ValorPago takes ValorDoTitulo.
                // NumeroControle drops leading zeros and then trims whitespace, so "000123 "
                // becomes "123" and an all-zero value becomes empty.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorJurosEMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = conciliado
                };

                // Occurrence "01" marks the title with the Garantia modality.
                if (detalhe1Retorno.Ocorrencia == "01")
                {
                    ocorrenciaCobranca.ModalidadeId = ModalidadeDeBoletoEnum.Garantia.To<int>();
                }

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same inherited instance that PreencheListaDeRegistro has just rebuilt.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
