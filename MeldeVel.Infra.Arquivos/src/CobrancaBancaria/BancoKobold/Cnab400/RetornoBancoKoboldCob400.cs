/*
 * Reads the bank's CNAB400 return file into collection occurrences. RecordSelector sorts each line
 * by its leading characters into a header, a detail or a trailer, and rejects any other line.
 * After the engine has parsed the lines, the details are mapped one by one into OcorrenciaCobranca
 * entries on the shared ContaCorrenteCobranca. The reason codes of each detail are resolved
 * against the bank's occurrence table. Occurrences from any earlier read are cleared first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400
{

    public class RetornoBancoKoboldCob400 : BaseLeitorDeArquivosCobranca
    {
        #region Metodos

        public RetornoBancoKoboldCob400()
        {
            LayoutBancario = new BancoKoboldCob400Layout();
        }


        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(RecordSelector, 
                typeof(BancoKoboldCob400Header),
                typeof(BancoKoboldCob400Detalhe1Retorno),
                typeof(BancoKoboldCob400Trailer)
            );

        /// <summary>
        /// Header and trailer checks run before the detail check. A line that matches none of them
        /// stops the read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;
            if (ValidaDetalhes(recordString, out Type type1)) return type1;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoKoboldCob400Header);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoKoboldCob400Trailer);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoKoboldCob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// The substring check only runs once the prefix has matched, because &amp;&amp;
        /// short-circuits. It reads six characters starting at index 101 (positions 102–107), and a
        /// matching line shorter than 107 characters would throw there.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(101, 6).Equals("KOBOLD");

        /// <summary>
        /// Any line that starts with "9" is taken as the trailer.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("1");



        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps a second read on the same instance from adding to the earlier
            // results.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. Without one, the file date, file name and bank code
            // keep their previous values, and each occurrence copies that bank code.
            var headerDoArquivoDeRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoKoboldCob400Header)).Cast<BancoKoboldCob400Header>().FirstOrDefault();
            var detalhesDoArquivoDeRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoKoboldCob400Detalhe1Retorno)).Cast<BancoKoboldCob400Detalhe1Retorno>().ToList();
            if (headerDoArquivoDeRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivoDeRetorno.DataGeracao;
                // Keeps only the file name, dropping any directory part.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = "10001";
            }


            var ocorrenciasDoBancoKobold = new TabelasDoBancoKobold().OcorrenciaBancarias();
            var totalDeOcorrenciasLidas = 0;
            var totalDeRegistros = detalhesDoArquivoDeRetorno.Count;
            foreach (var detalhe1Retorno in detalhesDoArquivoDeRetorno)
            {
                totalDeOcorrenciasLidas += 1;
                // Progress is reported every 500 details. For 1,200 details it fires at 500 and
                // 1,000, but not at the end.
                if ((totalDeOcorrenciasLidas % 500) == 0)
                {
                    var texto = $"Realizando a leitura do arquivo, ocorrências lidas {totalDeOcorrenciasLidas} de {totalDeRegistros}";
                    progresso?.Invoke(totalDeOcorrenciasLidas, totalDeRegistros, texto);
                }

                // The reason field is cut into 4-character codes, and each code is looked up under
                // this detail's occurrence code.
                var motivosDeRejeicao = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(4);
                // If the occurrence code is not in the bank table, every reason misses the lookup.
                // Non-zero reasons are then still kept, with an empty description.
                var ocorrencia = ocorrenciasDoBancoKobold.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivosDeRejeicao)
                {
                    // A reason code missing from the bank table is still kept, with an empty
                    // description, unless it is all zeros.
                    var motivoRetorno = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    if (motivoRetorno == null && motivo.All(c => c == '0')) continue;
                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoRetorno?.Codigo ?? motivo,
                        Descricao = motivoRetorno?.Descricao ?? ""
                    };
                    motivos.Add(motivoOcorrencia);
                }

                var dataDePagamento = detalhe1Retorno.DataPagamento.ConverteStringParaData("ddMMyy");
                var dataDoArquivo = detalhe1Retorno.DataOcorrencia.ConverteStringParaData("ddMMyy").ToString("dd/MM/yyyy");
                // A detail counts as a payment only when the parsed payment date is not
                // DateTime.MinValue and the title value is positive.
                var pagamento = dataDePagamento != DateTime.MinValue && detalhe1Retorno.ValorDoTitulo > 0;
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataDePagamento.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = (detalhe1Retorno.ValorDoTitulo - detalhe1Retorno.ValorAbatimento),
                    ContaBancaria = detalhe1Retorno.Convenio,
                    DataOcorrencia = dataDoArquivo,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = (detalhe1Retorno.ValorDoTitulo - detalhe1Retorno.ValorAbatimento),
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorJurosPago = default,
                    ValorDesconto = default,
                    ValorMultaPaga = default,
                    ValorTaxaCobranca = default,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Fills the shared ContaCorrenteCobranca and returns that same instance.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
        #endregion
    }
}
