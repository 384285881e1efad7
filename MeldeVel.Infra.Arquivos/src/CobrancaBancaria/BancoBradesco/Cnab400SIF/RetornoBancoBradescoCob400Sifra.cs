/*
 * Reads a Bradesco CNAB 400 return file and turns it into collection occurrences. A FileHelpers
 * MultiRecordEngine classifies each line by its leading characters as a header, type-1 detail or
 * trailer record, and throws on any other line. The parsed records are then converted into
 * OcorrenciaCobranca entries on the inherited ContaCorrenteCobranca, whose list is cleared first,
 * so each conversion replaces the previous result. Each detail's occurrence code and reason codes
 * are looked up in the bank's occurrence table. A payment flag and a credit date are derived from
 * the credit date, the credit value and the title status.
 */
using FileHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SIF
{
    public class RetornoBancoBradescoCob400Sifra : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Sifra()
        {
            LayoutBancario = new BancoBradescoCob400LayoutSifra();
        }

        /// <summary>
        /// The engine only knows these three record types, so RecordSelector must return one of
        /// them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoBradescoCob400HeaderRetornoSifra), typeof(BancoBradescoCob400Detalhe1RetornoSifra), typeof(BancoBradescoCob400TrailerRetornoSifra));

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var typeHeaderTrailer)) return typeHeaderTrailer;

            if (ValidaDetalhes(recordString, out var typeDetalhes)) return typeDetalhes;

            // A line that matches none of the prefixes stops the whole read with this exception.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoSifra);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoSifra);
                return true;
            }

            type = null;
            return false;
        }
        
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoSifra);
                return true;
            }

            type1 = null;
            return false;
        }
        
        /// <summary>
        /// A header must start with "0", then the integer value of the Retorno file type, then
        /// "RETORNO", and must have "237" at zero-based index 76 (columns 77 to 79). A line that
        /// passes the prefix test but is shorter than 79 characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith(("0" + EnumTipoDeArquivo.Retorno.To<int>() + "RETORNO")) && recordString.Substring(76, 3).Equals("237");

        /// <summary>
        /// Any line starting with "9" is taken as a trailer, whatever follows.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// Detail lines are type "1" followed by "01" or "02"; for example "102..." matches, while
        /// "103..." falls through and throws.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, String> progresso)
        {
            // Clearing first keeps repeated conversions on the same instance from adding to
            // earlier results.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear(); 
            // Only the first header is used; without one, the date, file name and bank keep their
            // previous values.
            BancoBradescoCob400HeaderRetornoSifra header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoSifra)).Cast<BancoBradescoCob400HeaderRetornoSifra>().FirstOrDefault();
            List<BancoBradescoCob400Detalhe1RetornoSifra> detalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoSifra)).Cast<BancoBradescoCob400Detalhe1RetornoSifra>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;

                // Keeps only the file-name part of the stored path, e.g. "dir/ret.txt" becomes
                // "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var tabelas = new TabelasDoBancoBradescoCob400();
            var ocorrenciasBancariaBase = tabelas.OcorrenciaBancarias();

            var totalRegistro = detalhes.Count;
            var contaProgressoRegistro = 0;

            foreach (var detalhe1Retorno in detalhes)
            {
                contaProgressoRegistro++;
                // Progress fires every 500 details and not at the end: with 1200 details it is
                // reported at 500 and 1000 only. The callback may be null.
                if (contaProgressoRegistro % 500 == 0)
                {
                    var msgProgresso = $"Realizando a leitura do arquivo, ocorrências lidas {contaProgressoRegistro} de {totalRegistro}";
                    progresso?.Invoke(contaProgressoRegistro, totalRegistro, msgProgresso);
                }

                var motivoOcorrencias = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // An unknown occurrence code leaves ocorrenciaBancaria null, so none of its reason
                // codes can be matched.
                OcorrenciaBancaria ocorrenciaBancaria = ocorrenciasBancariaBase.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivoOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in motivoOcorrencias)
                {
                    OcorrenciaBancariaMotivo ocorrenciaProcurada = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unmatched "00" is dropped; any other unmatched code is kept with its raw
                    // value and an empty description.
                    if (ocorrenciaProcurada == null && motivo == "00") continue;
                    MotivoOcorrencia os = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaProcurada?.Codigo ?? motivo,
                        Descricao = ocorrenciaProcurada?.Descricao ?? ""
                    };
                    motivoOcorrencia.Add(os);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A payment needs a credit date other than DateTime.MinValue and a positive credit
                // value.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // Fallback: if the occurrence's title status is Baixado and the credit is
                // positive, the record counts as paid and is dated at the occurrence date. For
                // example, with no credit date, a credit of 150.00 and a Baixado occurrence, the
                // result is Pagamento true and DataCredito equal to DataOcorrencia.
                if (!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }

                // NumeroControle drops leading zeros and then surrounding spaces, e.g. "000123   "
                // becomes "123"; a null SeuNumero stays null.
                var ocorrenciaCobranca = new OcorrenciaCobranca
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
                    MotivosOcorrencia = motivoOcorrencia,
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
        /// Returns the same inherited ContaCorrenteCobranca instance that PreencheListaDeRegistro
        /// has just refilled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, String> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
