/*
 * Reads a Daycoval CNAB 400 return file and turns its type-1 detail lines into OcorrenciaCobranca
 * entries on ContaCorrenteCobranca. The FileHelpers engine asks RecordSelector to classify each
 * line as a header, a trailer, a type-1 detail, or a line shorter than 400 characters. Any other
 * line raises an exception. Conversion then clears the account's occurrences and copies header
 * data. It maps each detail against the bank's occurrence table to resolve rejection reasons,
 * paid-off status and nosso numero. Writing is not supported, since CrieListaDeRegistros throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400
{
    public class RetornoBancoDycovalCob400 : BaseLeitorDeArquivosCobranca
    {
        private const int TamanhoLayout400 = 400;
        public RetornoBancoDycovalCob400()
        {
            LayoutBancario = new BancoDycovalCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                typeof(BancoDycovalCob400Header),
                typeof(BancoDycovalCob400Detalhe1Retorno),
                typeof(BancoDycovalCob400TrailerRetorno),
                typeof(BancoDycovalCob400DetalheSemRegistroRetorno));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Checks run in order: header, trailer, type-1 detail, then short line. A short line
            // starting with "9" or "1" is therefore read as a trailer or detail, not as a short
            // line.
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out Type type1)) return type1;
            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        /// <summary>
        /// On a false result, the out parameter is left null for the caller to ignore.
        /// </summary>
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoDycovalCob400Header);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoDycovalCob400TrailerRetorno);
                return true;
            }


            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoDycovalCob400Detalhe1Retorno);
                return true;
            }

            if (SeForDetalheSemRegistro(recordString))
            {
                type1 = typeof(BancoDycovalCob400DetalheSemRegistroRetorno);
                return true;
            }
            type1 = null;
            return false;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        private static bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") &&
               recordString.Substring(79, 15).Contains("DAYCOVAL");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("1");
        /// <summary>
        /// Catches short lines of any content. They parse into their own type, and
        /// PreencheListaDeRegistro ignores them.
        /// </summary>
        private static bool SeForDetalheSemRegistro(string recordString) => recordString.Length < TamanhoLayout400;

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first makes each read replace, not append to, the account's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var header = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoDycovalCob400Header))
                .Cast<BancoDycovalCob400Header>()
                .FirstOrDefault();

            var detalhesRetorno = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoDycovalCob400Detalhe1Retorno))
                .Cast<BancoDycovalCob400Detalhe1Retorno>()
                .ToList();

            // Without a header, the file date, name and bank code are left unchanged. NomeArquivo
            // is reduced to its file name without a directory.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = "707";
            }

            var ocorrenciaBancarias = new TabelasDoBancoDycoval().OcorrenciaBancarias();

            var contador = 0;
            var quantidadeTotal = detalhesRetorno.Count;

            foreach (var detalhe1Retorno in detalhesRetorno)
            {
                contador++;
                // Progress is reported only at every 500th detail, so a file with fewer than 500
                // details reports nothing.
                if (contador % 500 == 0) progresso?.Invoke(contador, quantidadeTotal, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {quantidadeTotal}");

                // Rejection reasons are split into groups of 2 characters and matched against the
                // reasons of the occurrence code.
                var motivos = detalhe1Retorno.MotivosRejeicao.ListaDeStringsPorGroupDe(2);
                // An unknown occurrence code yields null. Every reason except "00" is then kept
                // with an empty description.
                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosDaOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // Example: "0012" splits into "00" and "12". "00" is dropped unless the table
                    // lists it, and "12" is kept with its table description or an empty one.
                    if (ocorrenciaBancariaMotivo == null && motivo == "00") continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };

                    motivosDaOcorrencia.Add(motivoOcorrencia);
                }

                var apenasConsultar = false;

                var dataOcorrencia = detalhe1Retorno.DataDaOcorrencia.ConverteStringParaData("ddMMyy").ToString("dd/MM/yyyy");

                var statusTituloBaixado = new List<StatusDeBoletoEnum> { StatusDeBoletoEnum.Baixado, StatusDeBoletoEnum.BaixaEmCartorio };


                var dataDoCredito = string.Empty;
                var statusOcorrencia = ocorrenciaBancaria?.StatusTitulo.To<int>() ?? 0;
                // Pagamento and the credit date are set only when the occurrence maps to Baixado
                // or BaixaEmCartorio and ValorPago is above zero. An unknown occurrence gives
                // status 0.
                if (statusTituloBaixado.Contains((StatusDeBoletoEnum)statusOcorrencia) && detalhe1Retorno.ValorPago > 0)
                {
                    apenasConsultar = true;
                    dataDoCredito = detalhe1Retorno.DataGravacao.ConverteStringParaData("ddMMyy").ConverteDataParaString("dd/MM/yyyy");
                }


                // Prefers the number with check digit. When that is blank, the plain field is
                // stripped of leading zeros and padded to the mask length plus one. Example: a
                // 10-character mask and "0000123" give "00000000123".
                var nossoNumero = detalhe1Retorno.NossoNumeroComDigito?.Trim();
                if (string.IsNullOrEmpty(nossoNumero))
                {
                    var tamanhoNossNumero = new BancoDycovalCob400Layout().PropriedadeDaLicenca.NossoNumeroMascara.Length + 1;
                    nossoNumero = detalhe1Retorno.NossoNumero?.Trim()?.TrimStart('0')?.PadLeft(tamanhoNossNumero, '0');
                }

                // ValorCredito takes the amount paid and ValorPago takes the title value.
                // NumeroControle is SeuNumero without leading zeros.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = nossoNumero,
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataDoCredito,
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    ContaBancaria = detalhe1Retorno.Convenio,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosDaOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDoDocumento.Trim(),
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorTaxaCobranca = detalhe1Retorno.ValorDaTarifa,
                    ValorIof = detalhe1Retorno.ValorDoIof,
                    ValorJurosPago = detalhe1Retorno.ValorDeJuros,
                    ValorDesconto = detalhe1Retorno.ValorDoDesconto,
                    Pagamento = apenasConsultar,
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Fills and returns the same ContaCorrenteCobranca instance held by the reader.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }

}
