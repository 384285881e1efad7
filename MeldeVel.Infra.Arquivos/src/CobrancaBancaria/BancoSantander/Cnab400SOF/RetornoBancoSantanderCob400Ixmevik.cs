/*
 * Reads a Santander CNAB 400 return file with FileHelpers. A multi-record engine sends each line
 * to a header, detail or trailer record class by looking at the line's prefix, and the parsed
 * records are then turned into the inherited ContaCorrenteCobranca. The header supplies the file
 * date and bank, and each detail becomes one OcorrenciaCobranca whose reason codes are looked up
 * in the bank's occurrence table. That shared instance has its occurrence list cleared and
 * refilled on every conversion, and the same object is returned each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF
{
    public class RetornoBancoSantanderCob400Ixmevik : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoSantanderCob400Ixmevik()
        {
            LayoutBancario = new BancoSantanderCob400LayoutIxmevik();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector is called per line to pick which of these three record classes parses
            // it.
            return new MultiRecordEngine(RecordSelector,
                typeof(BancoSantanderCob400HeaderRetornoIxmevik)
                , typeof(BancoSantanderCob400Detalhe1RetornoIxmevik)
                , typeof(BancoSantanderCob400TrailerRetornoIxmevik)
             );
        }
        /// <summary>
        /// Header and trailer are tried before detail; a line matching none of them throws, which
        /// aborts the whole read instead of skipping the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;

            return ValidaDetalhes(recordString, out Type type1) ? type1
                : throw new Exception(string.Format("Não foi possível identificar o registro do arquivo para a linha [{0}]", recordString));
        }
        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoSantanderCob400HeaderRetornoIxmevik);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoSantanderCob400TrailerRetornoIxmevik);
                return true;
            }

            type = null;
            return false;
        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {

            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoSantanderCob400Detalhe1RetornoIxmevik);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Substring runs only after StartsWith matches, because &amp;&amp; short-circuits. A
        /// matching line shorter than 79 characters still throws ArgumentOutOfRangeException here.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith(
                    string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO"))
                && recordString.Substring(76, 3).Equals("637");
        }
        /// <summary>
        /// Same pattern as the header check: the prefix is "9" plus the return file type's integer
        /// value, then the three characters from index 4 must be "637".
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith(
                    string.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>()))
                && recordString.Substring(4, 3).Equals("637");
        }
        /// <summary>
        /// Both the "101" and "102" prefixes map to the same detail record class.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("101")
                || recordString.StartsWith("102");
        }

        /// <summary>
        /// Builds one OcorrenciaCobranca per detail record, using the header only for file-level
        /// fields; trailer records are ignored.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Cleared first so repeated conversions on this instance do not pile up occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Exact type comparison, and only the first header is used if several exist.
            var registroHeader = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSantanderCob400HeaderRetornoIxmevik)).Cast<BancoSantanderCob400HeaderRetornoIxmevik>().FirstOrDefault();
            var listaTitulos = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSantanderCob400Detalhe1RetornoIxmevik)).Cast<BancoSantanderCob400Detalhe1RetornoIxmevik>().ToList();

            // Without a header, DataDoArquivo, NomeArquivo and Banco keep their previous values.
            // Banco is still copied into every occurrence below.
            if (registroHeader != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = registroHeader.DataMovimento.ConverteStringParaData("ddMMyy");
                // Reduces the stored name to its file-name part, dropping any directory.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = registroHeader.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoSantander400().OcorrenciaBancarias();
            var contadorLeituraOcorrencias = 0;
            var totalOcorrencias = listaTitulos.Count;

            foreach (var detalhe1Retorno in listaTitulos)
            {
                contadorLeituraOcorrencias++;
                // Reports only on multiples of 500. With 1200 details, progress fires at 500 and
                // 1000, and the final count is not reported.
                if (contadorLeituraOcorrencias % 500 == 0)
                {
                    var msgMonitoramento = $"Realizando a leitura do arquivo, ocorrências lidas {contadorLeituraOcorrencias} de {totalOcorrencias}";
                    progresso?.Invoke(contadorLeituraOcorrencias, totalOcorrencias, msgMonitoramento);
                }
                var stringTratada = detalhe1Retorno.MotivoRejeicao;
                // Splits the reason field into two-character codes, matching the "00" comparison
                // below.
                var listaDeMotivos = stringTratada.ListaDeStringsPorGroupDe(2);
                // If the occurrence code is missing from the table, ocorrenciaB is null. Every
                // reason except "00" is then kept with an empty description.
                var ocorrenciaB = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in listaDeMotivos)
                {
                    var motivoOcorrencia = ocorrenciaB?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is dropped only when the table has no entry for it. A listed "00" is
                    // kept like any other reason.
                    if (motivoOcorrencia == null && motivo == "00") continue;
                    var mo = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };
                    motivos.Add(mo);
                }
                var dataPagto = detalhe1Retorno.DataDoCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // Counts as a payment only when the credit date is not DateTime.MinValue and the
                // paid amount is positive.
                var pagamento = dataPagto != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;
                // ContaBancaria drops leading zeros, so "000123" becomes "123" and an all-zero
                // account becomes an empty string. NumeroControle drops leading zeros and then
                // surrounding spaces.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumeroCorrespondente?.Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataPagto.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.IdentEmpresaAgencia,
                    ContaBancaria = detalhe1Retorno.IdentEmpresaConta.TrimStart('0'),
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0')?.Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorJurosPago = detalhe1Retorno.ValorJurosMora,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamento

                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same inherited instance that PreencheListaDeRegistro just refilled, not a
        /// new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
