/*
 * Reads a CNAB 400 return file and turns its detail records into OcorrenciaCobranca entries on the
 * inherited ContaCorrenteCobranca. The MultiRecordEngine built here calls RecordSelector on each
 * line to pick the header, detail or trailer record type, and any line it cannot classify throws.
 * Given the parsed records, ConvertaListaDeRegistrosEmOcorrenciaCobranca runs
 * PreencheListaDeRegistro. That method clears earlier occurrences, copies header data onto the
 * account and maps each detail, resolving occurrence and reason codes against
 * TabelasDoBancoQiSociedadeCob400.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade.Cnab400.Registros.Retorno;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade.Cnab400
{
    public class RetornoBancoQiSociedadeCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoQiSociedadeCob400()
        {
            // The layout instance is kept in the inherited LayoutBancario property.
            LayoutBancario = new BancoQiSociedadeCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine knows only these three record classes, so RecordSelector must return one
            // of them for every line.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoQiSociedadeCob400HeaderRetorno),
                typeof(BancoQiSociedadeCob400Detalhe1Retorno),
                typeof(BancoQiSociedadeCob400TrailerRetorno)
            );
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer prefixes are tested before detail prefixes.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            // Any line matching none of the three patterns aborts the whole read, so blank lines
            // or other record types fail the file.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoQiSociedadeCob400HeaderRetorno);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoQiSociedadeCob400TrailerRetorno);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoQiSociedadeCob400Detalhe1Retorno);
                return true;
            }
            
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The line must start with "0", then the integer value of EnumTipoDeArquivo.Retorno,
            // then "RETORNO", and must also hold "329" at zero-based positions 76 to 78. Because
            // && short-circuits, Substring runs only on lines that already match the prefix, and
            // it throws if such a line is shorter than 79 characters.
            return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76,3).Equals("329");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Only the prefix is checked: "9" followed by the Retorno value.
            return recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Lines starting with "101" or "102" both map to the same detail record class.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps occurrences from a previous conversion from piling up on the
            // shared account object.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used. When there is none, the date, name and bank already
            // on the account are left unchanged.
            var headerDoRetorno = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoQiSociedadeCob400HeaderRetorno))
                .Cast<BancoQiSociedadeCob400HeaderRetorno>()
                .FirstOrDefault();

            var detalhesRetorno = listaDeRegistrosDoArquivoDeExtrato
                    .Where(c => c.GetType() == typeof(MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade.Cnab400.Registros.Retorno.BancoQiSociedadeCob400Detalhe1Retorno))
                    .Cast<MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade.Cnab400.Registros.Retorno.BancoQiSociedadeCob400Detalhe1Retorno>()
                    .ToList();

            if (headerDoRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoRetorno.DataGeracao;
                // Keeps only the file name from the path already stored, so "C:\ret\arq.ret"
                // becomes "arq.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoRetorno.Banco;
            }

            // The occurrence table is built once and reused for every detail.
            var tabelas = new TabelasDoBancoQiSociedadeCob400();
            var ocorrenciaBancarias = tabelas.OcorrenciaBancarias();

            var contadorRegistrosLidos = 0;
            var quantidadeRegistrosLidos = detalhesRetorno.Count;
            foreach (var detalhe1Retorno in detalhesRetorno)
            {
                contadorRegistrosLidos++;
                // Progress is reported on every 500th detail only. For example, 1200 details
                // report at 500 and 1000, with no final call. A null progresso is allowed.
                if (contadorRegistrosLidos % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {contadorRegistrosLidos} de {quantidadeRegistrosLidos}";
                    progresso?.Invoke(contadorRegistrosLidos, quantidadeRegistrosLidos, mensagem);
                }

                // Each two-character group is handled as one reason code.
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                
                // An occurrence code missing from the table gives null. Its reasons then keep the
                // raw code with an empty description.
                var ocorrencia = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivosOcorrencias = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoRetorno = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is skipped only when the table has no entry for it. A "00" found in the
                    // table is kept.
                    if (motivoRetorno == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoRetorno?.Codigo ?? motivo,
                        Descricao = motivoRetorno?.Descricao ?? "",
                    };
                    motivosOcorrencias.Add(motivoOcorrencia);
                }

                var dataDaOcorrencia = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataDaOcorrenciaBanco = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A detail counts as a payment only when the credit date did not parse to
                // DateTime.MinValue and the credited value is above zero.
                var ehPagamento = dataDaOcorrencia != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                var quantidadeBariavelNossoNumero = detalhe1Retorno.NossoNumero.Length;
                // Trimming and then padding to the field's original length turns spaces into
                // leading zeros. For example, "123  " (length 5) becomes "00123".
                var nossoNumero = detalhe1Retorno.NossoNumero.Trim().PadLeft(quantidadeBariavelNossoNumero, '0');
                // NumeroControle drops the leading zeros of SeuNumero and then trims spaces.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = nossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataDaOcorrenciaBanco,
                    MotivosOcorrencia = motivosOcorrencias,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = ehPagamento,
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same inherited ContaCorrenteCobranca instance that PreencheListaDeRegistro
        /// filled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato,progresso);
            return ContaCorrenteCobranca;
        }
    }
}
