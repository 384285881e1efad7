/*
 * Reads a CNAB 400 return file and turns its detail lines into OcorrenciaCobranca entries on
 * ContaCorrenteCobranca. RecordSelector decides each line's record type from its prefix, and for
 * header and trailer also from the bank code "237" at a fixed position; any line it cannot
 * classify stops reading with an exception. ConvertaListaDeRegistrosEmOcorrenciaCobranca then
 * takes the parsed records, copies header data onto the account, and for each detail resolves the
 * occurrence and its motive codes against the TabelasDoBancoBradescoCob400 tables. It also decides
 * whether the detail counts as a payment, and reports progress every 500 details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400APO.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400APO
{
    public class RetornoBancoBradescoCob400Apoio : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Apoio()
        {
            LayoutBancario = new BancoBradescoCob400LayoutApoio();
        }

        /// <summary>
        /// The selector is needed for reading, because the engine must pick a record class from
        /// each raw line before parsing it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                    new RecordTypeSelector(RecordSelector),
                    typeof(BancoBradescoCob400HeaderRetornoApoio),
                    typeof(BancoBradescoCob400Detalhe1RetornoApoio),
                    typeof(BancoBradescoCob400TrailerRetornoApoio));
        }

        /// <summary>
        /// Tries header and trailer first, then detail; a line that matches none throws with the
        /// line text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeadersTrailers(recordString, out type)) return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoApoio);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoApoio);
                return true;
            }

            type = null;
            return false;
        }


        private static bool ValidaDetalhes(string recordString, out Type type1)
        {

            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoApoio);
                return true;
            }


            type1 = null;
            return false;
        }


        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A header starts with "0", the numeric value of EnumTipoDeArquivo.Retorno and "RETORNO",
        /// and holds "237" at zero-based positions 76 to 78.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith($@"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");
        }

        /// <summary>
        /// A trailer starts with "9" plus the same file-type number and holds "237" at zero-based
        /// positions 4 to 6.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith($@"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");
        }

        /// <summary>
        /// Only lines starting "101" or "102" are detail records.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato,
            Action<int, int, string> progresso)
        {
            // Clearing first means a second conversion replaces earlier occurrences instead of
            // appending to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used; with no header the account's date, name and bank keep
            // their prior values.
            var headerRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoApoio)).Cast<BancoBradescoCob400HeaderRetornoApoio>().FirstOrDefault();
            List<BancoBradescoCob400Detalhe1RetornoApoio> detalhe1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => 
                c.GetType() == typeof (BancoBradescoCob400Detalhe1RetornoApoio))
                .Cast<BancoBradescoCob400Detalhe1RetornoApoio>().ToList();

            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGeracao;
                // Cuts any directory from the stored name, leaving only the file name.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.Banco;
            }

            // Occurrence table looked up by each detail's occurrence code; an unknown code leaves
            // ocorrenciaBancaria null, so none of that detail's motives find a description.
            var ocorrenciasBancaria = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            var totalDeOcorrencias = detalhe1.Count;
            var indexOcorrencia = 0;
            foreach (var detalhe1Retorno in detalhe1)
            {

                indexOcorrencia += 1;
                // Progress fires only at multiples of 500: with 1200 details the callback runs at
                // 500 and 1000, not at the end; a null callback is skipped.
                if (indexOcorrencia % 500 == 0)
                {
                    var descricaoOcorrencia =
                        $"Realizando a leitura do arquivo, ocorrências lidas {indexOcorrencia} de {totalDeOcorrencias}";
                    progresso?.Invoke(indexOcorrencia, totalDeOcorrencias, descricaoOcorrencia);
                }

                // The rejection field is split by ListaDeStringsPorGroupDe(2), and each resulting
                // code is matched on its own.
                var motivosRejeicao = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                OcorrenciaBancaria ocorrenciaBancaria = ocorrenciasBancaria.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                List<MotivoOcorrencia> motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivosRejeicao)
                {
                    OcorrenciaBancariaMotivo ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // A "00" code with no table entry is dropped; any other unmatched code is kept
                    // with an empty description.
                    if (ocorrenciaBancariaMotivo == null && motivo == "00")
                        continue;

                    MotivoOcorrencia motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = (ocorrenciaBancariaMotivo?.Codigo ?? motivo),
                        Descricao = (ocorrenciaBancariaMotivo?.Descricao ?? "")
                    };
                    motivos.Add(motivoOcorrencia);
                }

                // A detail counts as a payment when the parsed credit date is not
                // DateTime.MinValue and the credit value is above zero.
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString();
                var isPagamento =
                    dataCredito != DateTime.MinValue &&
                    detalhe1Retorno.ValorDoCredito > 0;
                // Fallback: when the credit date is missing but the occurrence's status means the
                // title was written off and a credit value exists, the occurrence date stands in
                // as credit date. For example, no credit date, credit 100 and a written-off status
                // give a payment dated on the occurrence date.
                if (isPagamento == false &&
                    ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && 
                    detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    isPagamento = true;
                }
                // NumeroControle drops leading zeros and then trims, so "000123" becomes "123" and
                // "000" becomes empty.
                var ocorrenciaCobranca =
                    new OcorrenciaCobranca
                    {
                        NossoNumero = detalhe1Retorno.NossoNumero,
                        Banco = detalhe1Retorno.Banco,
                        DataCredito = dataCredito.ConverteDataParaString(),
                        OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                        ValorCredito = detalhe1Retorno.ValorDoCredito,

                        Carteira = detalhe1Retorno.CodigoCarteira,
                        Agencia = detalhe1Retorno.Agencia,
                        ContaBancaria = detalhe1Retorno.ContaCorrente,

                        DataOcorrencia = dataOcorrencia,
                        MotivosOcorrencia = motivos,
                        NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                        NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                        ValorPago = detalhe1Retorno.ValorDoTitulo,
                        ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                        ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                        ValorIof = detalhe1Retorno.ValorIof,
                        ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                        ValorDesconto = detalhe1Retorno.ValorDesconto,
                        ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                        Pagamento = isPagamento
                    };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }


        /// <summary>
        /// Returns the same shared account instance that PreencheListaDeRegistro filled, not a
        /// copy.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
