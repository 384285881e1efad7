/*
 * Reads a 400-column bank collection return file and turns its detail records into collection
 * occurrences held on the inherited ContaCorrenteCobranca. CrieEngineDeGeracaoDoArquivo supplies a
 * FileHelpers MultiRecordEngine whose selector sorts each line into header, trailer or detail type
 * by its leading characters. ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the parsed
 * record array, clears the previous occurrences, copies the header data and maps every detail.
 * Each mapped detail gets its rejection reasons decoded against the occurrence table and a payment
 * flag derived from its dates and values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400
{
    public class RetornoBancoBpnParibasCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBpnParibasCob400()
        {
            this.LayoutBancario = new BancoBpnParibasCob400Layout();
        }

        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine calls RecordSelector once per line, and every type the selector can
            // return must be listed here so the engine can build it.
            return new FileHelpers.MultiRecordEngine(
                new FileHelpers.RecordTypeSelector(RecordSelector),
                typeof(Registros.Retorno.BancoBpnParibasCob400HeaderRetorno),
                typeof(Registros.Retorno.BancoBpnParibasCob400Detalhe1Retorno),
                typeof(Registros.Retorno.BancoBpnParibasCob400TrailerRetorno));
        }

        private Type RecordSelector(FileHelpers.MultiRecordEngine engine, string recordString)
        {
            // Header and trailer tests run before the detail test. A line that matches none of
            // them raises an exception naming the line, so an unknown record stops the whole read
            // instead of being skipped.
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;
            if (ValidaDetalhes(recordString, out Type type1))
                return type1;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Registros.Retorno.BancoBpnParibasCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(Registros.Retorno.BancoBpnParibasCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(Registros.Retorno.BancoBpnParibasCob400Detalhe1Retorno);
                return true;
            }
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header must start with "0", then the integer value of EnumTipoDeArquivo.Retorno,
            // then "RETORNO". It must also hold "752" at zero-based index 76 for three characters.
            // Because && short-circuits, Substring only runs on lines that already match the
            // prefix, and a matching line shorter than 79 characters makes Substring throw.
            return recordString.StartsWith($"0{Arquivos.EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76,3).Equals("752");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Only the leading "9" and the enum value are checked, so any line with that prefix
            // counts as a trailer.
            return recordString.StartsWith($"9{Arquivos.EnumTipoDeArquivo.Retorno.To<int>()}");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only the prefixes "101" and "102" count as details.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first means that converting again on the same instance replaces the earlier
            // occurrences instead of appending to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. With no header, the file date, name and bank keep
            // their previous values.
            var headerDoArquivo =
                listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(Registros.Retorno.BancoBpnParibasCob400HeaderRetorno))
                    .Cast<Registros.Retorno.BancoBpnParibasCob400HeaderRetorno>().FirstOrDefault();

            var detalhe1 =
                listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(Registros.Retorno.BancoBpnParibasCob400Detalhe1Retorno))
                    .Cast<Registros.Retorno.BancoBpnParibasCob400Detalhe1Retorno>().ToList();

            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Drops any directory part, so "C:\in\ret.txt" becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoBpnParibasCob400().OcorrenciaBancarias();
            var contadorDeTamanho = 0;
            var tamanho = detalhe1.Count;
            foreach (var doArquivo in detalhe1)
            {
                contadorDeTamanho++;
                // Progress is reported every 500th detail. With 1,234 details it fires at 500 and
                // 1,000 and never at the end, and a null callback is allowed.
                if (contadorDeTamanho % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {contadorDeTamanho} de {tamanho}";
                    progresso?.Invoke(contadorDeTamanho, tamanho, msg);
                }

                var motivos = doArquivo.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // If the code is not in the table, ocorrenciaBancaria is null, every reason keeps
                // its raw code with an empty description, and the Baixado fallback below cannot
                // apply.
                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == doArquivo.Ocorrencia);

                var listaMotivoOcorrenciaCobranca = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoOcorrenciaBancaria =
                        ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when the table has no entry for it. Other unknown codes
                    // are kept as raw codes with an empty description.
                    if (motivoOcorrenciaBancaria == null && motivo == "00")
                        continue;

                    var motivoOcorrenciaCobranca = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrenciaBancaria?.Codigo ?? motivo,
                        Descricao = motivoOcorrenciaBancaria?.Descricao ?? ""
                    };
                    listaMotivoOcorrenciaCobranca.Add(motivoOcorrenciaCobranca);
                }

                var dataDeCredito = doArquivo.DataCredito.ConverteStringParaData("ddMMyy");
                var dataDaOcorrencia = doArquivo.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A detail counts as paid when its credit date is not DateTime.MinValue and its
                // credit value is positive.
                var pagamento = dataDeCredito != DateTime.MinValue && doArquivo.ValorDoCredito > 0;
                // A detail that is not already paid but has a positive credit value and an
                // occurrence whose table status is Baixado is still treated as paid. Its
                // occurrence date then stands in for the credit date.
                if (!pagamento && 
                    ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>()
                    && doArquivo.ValorDoCredito > 0)
                {
                    dataDeCredito = doArquivo.DataOcorrencia;
                    pagamento = true;
                }

                // Pads to twelve digits, so " 12345 " becomes "000000012345". A null value stays
                // null.
                var nossoNumero = doArquivo.NossoNumero?.Trim().PadLeft(12, '0');

                // ValorPago is taken from ValorDoTitulo, not from ValorDoCredito. NumeroControle
                // drops leading zeros, so "000789" becomes "789" and an all-zero value becomes
                // empty.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = nossoNumero,
                    Banco = doArquivo.Banco,
                    DataCredito = dataDeCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = doArquivo.Ocorrencia,
                    ValorCredito = doArquivo.ValorDoCredito,
                    Carteira = doArquivo.CodigoCarteira,
                    Agencia = doArquivo.Agencia,
                    ContaBancaria = doArquivo.ContaCorrente,
                    DataOcorrencia = dataDaOcorrencia,
                    MotivosOcorrencia = listaMotivoOcorrenciaCobranca,
                    NumeroControle = doArquivo.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = doArquivo.NumeroDocumento,
                    ValorPago = doArquivo.ValorDoTitulo,
                    ValorMultaPaga = doArquivo.ValorMoraMulta,
                    ValorAbatimento = doArquivo.ValorAbatimento,
                    ValorIof = doArquivo.ValorIof,
                    ValorTaxaCobranca = doArquivo.TarifaCobranca,
                    ValorDesconto = doArquivo.ValorDesconto,
                    ValorOutrosAcrescimos = doArquivo.ValorOutroCredito,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);

            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Returns the same inherited instance that was just filled.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
