/*
 * Reads a 400-column return file into the ContaCorrenteCobranca held by
 * BaseLeitorDeArquivosCobranca. A FileHelpers MultiRecordEngine calls RecordSelector on each line
 * to pick the header, detail or trailer return record, and any line that cannot be classified
 * throws. ConvertaListaDeRegistrosEmOcorrenciaCobranca takes the parsed records, clears the
 * previous occurrences, copies the header data, and turns each detail into an OcorrenciaCobranca
 * whose reason codes are resolved against the occurrence table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC
{
    public class RetornoBancoBradescoCob400Fdic : BaseLeitorDeArquivosCobranca
    {
        #region Construtores

        public RetornoBancoBradescoCob400Fdic() : base()
        {
            // Assigned after base() has run, so the base constructor cannot see this layout.
            LayoutBancario = new BancoBradescoCob400LayoutFdic();
        }

        #endregion

        #region Métodos e Funções

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers the three return record types; RecordSelector must return one of these
            // types for every line.
            return new MultiRecordEngine(RecordSelector, typeof(BancoBradescoCob400HeaderRetornoFdic), typeof(BancoBradescoCob400Detalhe1RetornoFdic), typeof(BancoBradescoCob400TrailerRetornoFdic));
        }
        /// <summary>
        /// Header and trailer checks run before the detail check; a line that matches none of them,
        /// a blank line included, raises an exception.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var header)) return header;
            if (ValidaDetalhes(recordString, out var detail1)) return detail1;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoFdic);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoFdic);
                return true;
            }
            type = null;
            return false;
        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoFdic);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// A header must start with "0", the integer value of EnumTipoDeArquivo.Retorno and
        /// "RETORNO", and must have "237" at columns 77-79; a line that has that prefix but is
        /// shorter than 79 characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");
        /// <summary>
        /// Any line starting with "9" counts as a trailer.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");
        /// <summary>
        /// Detail lines start with "1" followed by "01" or "02"; any other line starting with "1"
        /// falls through to the exception.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The same ContaCorrenteCobranca instance is reused and returned on each call, so
            // earlier results are cleared first.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are matched on their exact runtime type; if there are several headers, only
            // the first one is used.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoFdic)).Cast<BancoBradescoCob400HeaderRetornoFdic>().FirstOrDefault();
            var detalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoFdic)).Cast<BancoBradescoCob400Detalhe1RetornoFdic>().ToList();
            // Without a header, the date, file name and bank keep whatever values they already
            // had.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name part of the stored path, dropping its directories.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }
            var extratoBancario = new TabelasDoBancoBradescoCob400();
            var codigosOcorrencias = extratoBancario.OcorrenciaBancarias();
            var contador = 0;
            var tamanho = detalhes.Count;
            foreach (var detalhe1Retorno in detalhes)
            {
                contador++;
                // Progress is reported only on every 500th detail, so 1,200 details give reports
                // at 500 and 1,000 and none at the end.
                if (contador % 500 == 0)
                {
                    progresso?.Invoke(contador, tamanho, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {tamanho}");
                }
                // MotivoRejeicao is split into two-character codes, and each code is looked up
                // among the reasons of the occurrence code found in the table.
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrencia = codigosOcorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var listaMotivos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var filtro = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unmatched "00" is dropped. Other unknown codes are kept with an empty
                    // description, and this includes every code when the occurrence itself is not
                    // in the table.
                    if (filtro == null && motivo == "00") continue;
                    var itemMotivo = new MotivoOcorrencia
                    {
                        Codigo = filtro?.Codigo ?? motivo,
                        Descricao = filtro?.Descricao ?? ""
                    };
                    listaMotivos.Add(itemMotivo);
                }
                var auxiliarDataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A detail counts as a payment only when its credit date converts to something
                // other than DateTime.MinValue and the credited value is above zero.
                var pagamento = auxiliarDataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // NumeroControle has leading zeros stripped before it is trimmed, so "000123  "
                // becomes "123", while " 0123" keeps its zeros as "0123"; a null SeuNumero stays
                // null.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = auxiliarDataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaMotivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Fills the shared object and returns that same instance, so a caller holding an earlier
        /// result sees it cleared and refilled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }

        #endregion
    }
}
