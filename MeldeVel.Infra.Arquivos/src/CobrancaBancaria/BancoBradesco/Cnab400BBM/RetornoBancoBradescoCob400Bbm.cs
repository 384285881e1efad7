/*
 * Reads a Bradesco CNAB 400 return file and turns its detail records into collection occurrences
 * stored on ContaCorrenteCobranca. The engine built here parses each line into a header, type-1
 * detail or trailer object, and RecordSelector picks the type by testing fixed prefixes and
 * positions. ConvertaListaDeRegistrosEmOcorrenciaCobranca receives the parsed objects and hands
 * them to PreencheListaDeRegistro. That method clears earlier occurrences, copies file data from
 * the header, and builds one OcorrenciaCobranca per detail, with motive codes looked up in the
 * Bradesco occurrence table.
 */
using FileHelpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM
{
    public class RetornoBancoBradescoCob400Bbm : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Bbm()
        {
            LayoutBancario = new BancoBradescoCob400LayoutBbm();
        }

        /// <summary>
        /// Método responsável por cria a engine de geração do arquivo
        /// </summary>
        /// <returns>MultiRecordEngine</returns>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only these three record types are registered, so every line must match one of the
            // selector's tests or reading stops with an exception.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetornoBbm),
                typeof(BancoBradescoCob400Detalhe1RetornoBbm),
                typeof(BancoBradescoCob400TrailerRetornoBbm));
        }

        /// <summary>
        /// Header and trailer tests run before the detail test, so a line that matches both is read
        /// as a header or trailer.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;
            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            // An unrecognised line aborts the whole read, and the message carries the raw line for
            // diagnosis.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoBbm);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoBbm);
                return true;
            }

            type = default(Type);
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoBbm);
                return true;
            }

            type1 = default(Type);
            return false;
        }

        /// <summary>
        /// A header must begin with "0", then the integer value of the Retorno enum, then
        /// "RETORNO". Index 76 with length 3 is positions 077 to 079, which must read "107".
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("107");
        /// <summary>
        /// A trailer is recognised by "9" followed by the Retorno enum's integer value, without
        /// checking anything else on the line.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}");
        /// <summary>
        /// A detail starts with "101" or "102", and positions 022 to 023 (index 21, length 2) must
        /// be "00".
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first stops occurrences from an earlier file read into the same object from
            // piling up.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // The header is optional: if none was parsed, FirstOrDefault gives null and the file
            // date, name and bank are left unchanged.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoBbm)).Cast<BancoBradescoCob400HeaderRetornoBbm>().FirstOrDefault();

            var listaDetalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoBbm)).Cast<BancoBradescoCob400Detalhe1RetornoBbm>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name and drops any directory part of the stored path.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            // The table is built once per call and reused for every detail.
            var ocorrencias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            var seqArquivo = 0;
            var registrosLidos = listaDetalhes.Count;
            foreach (var detalhe1Retorno in listaDetalhes)
            {
                seqArquivo++;

                // Progress is reported only at each 500th detail: with 1,234 details the callback
                // runs at 500 and 1000 and is not called at the end.
                if (seqArquivo % 500 == 0)
                {
                    var barraProgresso = $"Realizando a leitura do arquivo, ocorrências lidas {seqArquivo} de {registrosLidos}";
                    progresso?.Invoke(seqArquivo, registrosLidos, barraProgresso);
                }

                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // An unknown occurrence code leaves this null, so each motive keeps its raw code
                // with an empty description.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var listaDeMotivos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoBase = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is dropped only when the table has no entry for it; a "00" defined in
                    // the table is kept.
                    if (motivoBase == null && motivo == "00")
                        continue;

                    var motivoDaOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoBase?.Codigo ?? motivo,
                        Descricao = motivoBase?.Descricao ?? ""
                    };

                    listaDeMotivos.Add(motivoDaOcorrencia);
                }

                var dataDoCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A credit counts as a payment only with a parsed credit date other than
                // DateTime.MinValue and a credit value above zero.
                var pagamento = dataDoCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // A positive credit with no usable credit date still counts as a payment when the
                // occurrence's status is Baixado, and the occurrence date then stands in as the
                // credit date.
                if (pagamento == false && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataDoCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataDoCredito.ConverteDataParaString("dd/MM/yyyy"),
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
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro filled in
        /// place.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
