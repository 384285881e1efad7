/*
 * Reads a bank return file. A FileHelpers multi-record engine hands each line to RecordSelector,
 * which picks the header, type 1 detail or trailer class from fixed prefixes and columns; any
 * other line stops the read with an exception. The parsed records then go to
 * PreencheListaDeRegistro. It fills the inherited ContaCorrenteCobranca with the header's data and
 * one OcorrenciaCobranca per detail, resolving occurrence and motive codes against the bank's
 * tables and deciding whether each title counts as paid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400.Registros.Retorno;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400
{
    public class RetornoBancoArbiCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoArbiCob400()
        {
            LayoutBancario = new BancoArbiCob400Layout();
        }

        /// <summary>
        /// The engine knows only these three classes, so RecordSelector must return one of them for
        /// every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                typeof(BancoArbiCob400HeaderRetorno),
                typeof(BancoArbiCob400Detalhe1Retorno),
                typeof(BancoArbiCob400TrailerRetorno));
        }

        /// <summary>
        /// Tries header and trailer first, then type 1 details. A line matching none throws with
        /// the line's text, which aborts the whole file.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type identificador;

            if (ValidaHeadersTrailers(recordString, out identificador)) return identificador;

            if (ValidaDetalhes(recordString, out identificador)) return identificador;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoArbiCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoArbiCob400TrailerRetorno);
                return true;
            }

            type = null;

            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoArbiCob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Needs "0", the Retorno enum value and the RETORNO literal as prefix, plus "213" at
        /// offset 76. The &amp;&amp; runs Substring only after the prefix matches, and a matching
        /// line shorter than 79 characters throws there.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"0{(int)EnumTipoDeArquivo.Retorno}RETORNO") && recordString.Substring(76, 3).Equals("213");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($"9{(int)EnumTipoDeArquivo.Retorno}") && recordString.Substring(4, 3).Equals("213");
        /// <summary>
        /// Detail lines must start with "101" or "102" and have "00" at offsets 21 and 22. Any
        /// other line starting with 1 is not recognised and makes the selector throw.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");

        /// <summary>
        /// Clears the occurrences first, so converting again on the same instance does not add to
        /// the earlier result. Without a header, the file date, name and bank stay as they were,
        /// and each occurrence gets a null Banco.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoArbiCob400HeaderRetorno)).Cast<BancoArbiCob400HeaderRetorno>().FirstOrDefault();
            var detalhes1 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoArbiCob400Detalhe1Retorno)).Cast<BancoArbiCob400Detalhe1Retorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name, so "retornos/arquivo.ret" becomes "arquivo.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrencias = new TabelasDoBancoArbi().OcorrenciaBancarias();

            var i = 0;
            var countDetalhes = detalhes1.Count;

            foreach (var detalhe1Retorno in detalhes1)
            {
                i++;

                // Reports progress at every 500th detail (500, 1000 and so on), so a file with 499
                // details reports nothing. A null callback is skipped.
                if (i % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {countDetalhes}";
                    progresso?.Invoke(i, countDetalhes, msg);
                }

                var motivo = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // An unknown occurrence code gives null. The motives then keep their raw codes
                // with empty descriptions, and pago depends on the credit date and value alone.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivoOcorrencias = new List<MotivoOcorrencia>();

                foreach (var motivoRetorno in motivo)
                {
                    var encontrado = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivoRetorno);

                    // A "00" motive that is absent from the table is dropped. Any other unknown
                    // code is kept with a blank description.
                    if (encontrado == null && motivoRetorno == "00") continue;
                    
                    var motivoRetornoDoRetorno = new MotivoOcorrencia
                    {
                        Codigo = encontrado?.Codigo ?? motivoRetorno, 
                        Descricao = encontrado?.Descricao ?? ""
                    };

                    motivoOcorrencias.Add(motivoRetornoDoRetorno);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // Paid when a credit date exists and the credit value is above zero, or when the
                // table gives status 4. For example, a credit date read as DateTime.MinValue with
                // ValorDoCredito 150.00 is unpaid unless the status is 4.
                var pago = (dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0M) || ocorrencia?.StatusTitulo == 4;

                // Runs after pago is computed, so falling back to the occurrence date fills
                // DataCredito without making the title count as paid.
                if (dataCredito == DateTime.MinValue)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                }

                // NumeroControle strips leading zeros before trimming, so "000123  " becomes
                // "123". " 00123" keeps its zeros, because the leading space stops TrimStart.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = header?.Banco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.NumeroCarteira,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivoOcorrencias,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento.Trim().ConvertTo2Decimal(),
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    JurosDoDesconto = detalhe1Retorno.JurosDoDesconto.ConvertTo2Decimal(),
                    Pagamento = pago
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the inherited instance that PreencheListaDeRegistro filled in place.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
