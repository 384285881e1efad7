/*
 * Reads a Bradesco CNAB 400 return file into collection occurrences. A FileHelpers multi-record
 * engine sorts each line into a header, a type-1 detail or a trailer record.
 * PreencheListaDeRegistro then turns the parsed objects into OcorrenciaCobranca entries on the
 * inherited ContaCorrenteCobranca. That object is shared state: each conversion clears its
 * occurrence list and refills it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF
{
    public class RetornoBancoBradescoCob400Ksf : BaseLeitorDeArquivosCobranca
    {

        public RetornoBancoBradescoCob400Ksf()
        {
            // The layout object is set here so the inherited reading code has it before any file
            // is parsed.
            LayoutBancario = new BancoBradescoCob400LayoutKsf();
        }
        /// <summary>
        /// The engine only knows these three record classes, so RecordSelector must return one of
        /// them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
           new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
           typeof(BancoBradescoCob400HeaderRetornoKsf),
           typeof(BancoBradescoCob400Detalhe1RetornoKsf),
           typeof(BancoBradescoCob400TrailerRetornoKsf)
           );

        /// <summary>
        /// Header and trailer checks run before the detail check. Any line that matches none of
        /// them throws, which stops the whole read instead of silently skipping the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoKsf);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoKsf);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoKsf);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// The check at offset 76 runs only after the prefix matches, because the &amp;&amp;
        /// short-circuits. The prefix is "0", then the integer value of EnumTipoDeArquivo.Retorno,
        /// then the literal "RETORNO".
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
         recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO")
            && recordString.Substring(76, 3).Equals("237");

        /// <summary>
        /// Same idea as the header check: the digit "9" plus the return-type digit, then a fixed
        /// code at offset 4.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) =>
           recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}")
            && recordString.Substring(4,3).Equals("237");

        /// <summary>
        /// Lines beginning with either "101" or "102" are parsed with the same detail class.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) =>
            recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps occurrences from an earlier file out of the result when the
            // same reader is reused.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Types are compared exactly, so subclasses would not match. If there are several
            // headers, only the first is used.
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoKsf))
                .Cast<BancoBradescoCob400HeaderRetornoKsf>()
                .FirstOrDefault();

            List<BancoBradescoCob400Detalhe1RetornoKsf> lsRegistroDetalhe = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoKsf))
                .Cast<BancoBradescoCob400Detalhe1RetornoKsf>()
                .ToList();

            // With no header, the file date, bank and name keep whatever values they already had.
            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // Keeps only the file name and drops any directory part.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }
            List<OcorrenciaBancaria> ocorrenciaBancarias = new TabelasDoBancoBradescoCob400Ksf().OcorrenciaBancarias();

            var i = 0;
            var total = lsRegistroDetalhe.Count;

            foreach (BancoBradescoCob400Detalhe1RetornoKsf detalhe1Retorno in lsRegistroDetalhe)
            {
                i++;
                // Progress is reported every 500 details. For 1234 details, it is reported at 500
                // and 1000 only, with nothing at the end.
                if (i % 500 == 0) progresso?.Invoke(i, total, $"Realizando a leitura do arquivo, ocorrências lidas {i} de {total}");

                // The reason field is split into two-character codes, so "0312" becomes "03" and
                // "12".
                var lsMotivosDeOcorrencia = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // This is null when the occurrence code is not in the table. In that case every
                // reason keeps its raw code and gets an empty description.
                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var lsMotivoOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in lsMotivosDeOcorrencia)
                {
                    var ocorrenciaBancariaMotivo =
                       ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // A "00" code is dropped only when the table does not list it.
                    if (ocorrenciaBancariaMotivo == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia()
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };

                    lsMotivoOcorrencia.Add(motivoOcorrencia);
                }
              
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A record counts as a payment when it has a credit date other than
                // DateTime.MinValue and a credit value above zero.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // Fallback: if the table marks the occurrence as Baixado and the credit value is
                // positive, the record still counts as a payment, with the occurrence date used as
                // the credit date.
                if (!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }

                var ocorrenciaCobranca = new OcorrenciaCobranca()
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = lsMotivoOcorrencia,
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

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {

            // Fills the shared object and returns that same instance, not a copy.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
