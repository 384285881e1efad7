/*
 * Reads a CNAB 400 return file into charge occurrences. CrieEngineDeGeracaoDoArquivo builds a
 * FileHelpers MultiRecordEngine, and its selector maps each line to a header, type-1 detail or
 * trailer record, rejecting anything else. ConvertaListaDeRegistrosEmOcorrenciaCobranca takes the
 * parsed records and fills the inherited ContaCorrenteCobranca. File data comes from the header.
 * Each detail becomes one OcorrenciaCobranca, with reason codes resolved against
 * TabelasDoBancoBradescoCob400 and a payment flag derived from credit date and value. The same
 * ContaCorrenteCobranca instance is cleared and refilled on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX
{
    public class RetornoBancoBradescoCob400Belsavex : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Belsavex()
        {
            LayoutBancario = new BancoBradescoCob400LayoutBelsavex();
        }

        /// <summary>
        /// The engine knows only these three record types, and RecordSelector must return one of
        /// them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), new[]
                                                                                      {
                                                                                          typeof (
                                                                                                 BancoBradescoCob400HeaderRetornoBelsavex
                                                                                                 ),

                                                                                          typeof (
                                                                                                 BancoBradescoCob400Detalhe1RetornoBelsavex
                                                                                                 ),
                                                                                          

                                                                                          typeof (
                                                                                                 BancoBradescoCob400TrailerRetornoBelsavex
                                                                                                 )
                                                                                      });
        }

        /// <summary>
        /// Header and trailer tests run first, then the detail test. A line matching none raises an
        /// exception that carries the full line text, so its content shows up in the error.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeadersTrailers(recordString, out type)) return type;

            if (ValidaDetalhes(recordString, out type)) return type;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// On a false return the out parameter is null, and RecordSelector moves on to the detail
        /// test.
        /// </summary>
        private static bool ValidaHeadersTrailers(String recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoBelsavex);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoBelsavex);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Only one detail type is recognised, so any other detail line fails in RecordSelector.
        /// </summary>
        private static bool ValidaDetalhes(String recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoBelsavex);
                return true;
            }
           
            type1 = null;
            return false;
        }

        /// <summary>
        /// Building a record list for writing has no implementation in this reader and always
        /// throws.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// A header needs the prefix "0" plus the integer value of EnumTipoDeArquivo.Retorno plus
        /// "RETORNO". Columns 77 to 79 (Substring(76, 3)) must also hold one of the two accepted
        /// bank codes. A line shorter than 79 characters that passes the prefix makes Substring
        /// throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(String recordString)
        {
            return recordString.StartsWith(String.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(),
                                                          "RETORNO")) && (recordString.Substring(76, 3).Equals("237") || recordString.Substring(76, 3).Equals("456"));
        }

        /// <summary>
        /// Only the first two characters are checked: "9" followed by the integer value of
        /// EnumTipoDeArquivo.Retorno.
        /// </summary>
        private static bool SeForTrailerDoArquivo(String recordString)
        {
            return recordString.StartsWith(String.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>()));
        }

        /// <summary>
        /// Only the first three characters are checked, so any line with either prefix is treated
        /// as a type-1 detail.
        /// </summary>
        private static bool SeForDetalhe1(String recordString)
        {
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }
        /// <summary>
        /// Splits the parsed records by exact runtime type. It copies header data onto
        /// ContaCorrenteCobranca, then turns each type-1 detail, in file order, into an
        /// OcorrenciaCobranca. Progress is reported through the optional callback.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps repeated reads on the same instance from stacking occurrences
            // from earlier files.
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. The GetType() comparison matches the exact class, not
            // subclasses.
            BancoBradescoCob400HeaderRetornoBelsavex header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoBelsavex)).Cast<BancoBradescoCob400HeaderRetornoBelsavex>().FirstOrDefault();
            List<BancoBradescoCob400Detalhe1RetornoBelsavex> listaDetalhe1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoBelsavex)).Cast<BancoBradescoCob400Detalhe1RetornoBelsavex>().ToList();

            // With no header, DataDoArquivo, NomeArquivo and Banco keep whatever values they
            // already had.
            if (header != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Reduces the stored name to its last path segment, so "pasta/retorno.txt" becomes
                // "retorno.txt".
                this.ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                this.ContaCorrenteCobranca.Banco = header.Banco;
            }

            // The occurrence table is built once per call and then searched linearly for each
            // detail.
            var ocorrencias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            var registro = 0;
            var total = listaDetalhe1.Count;

            foreach (var detalhe1Retorno in listaDetalhe1)
            {
                registro++;

                // Reports only on multiples of 500, so 1200 details produce calls at 500 and 1000
                // and none for the last 200. A null callback is skipped.
                if (registro % 500 == 0)
                    progresso?.Invoke(registro, total, $"Realizando a leitura do arquivo, ocorrências lidas {registro} de {total}");
                
                // Each entry from ListaDeStringsPorGroupDe(2) is handled as one reason code and
                // compared with the occurrence's Motivos by Codigo.
                var listaDeMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // When the occurrence code is not in the table this is null, so every reason keeps
                // its raw code and an empty description.
                var ocorrenciaBancaria = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivosOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivos)
                {
                    var motivoBd = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    
                    //tratamento para quando o banco bradesco devolve alguns motivos que não possuem uma tabela na documentação do banco
                    if (motivoBd == null && motivo == "00")
                        continue;

                    // Apart from the skipped "00", an unmatched code is still recorded, using the
                    // raw code with an empty description.
                    var motivoOcorrencia = new MotivoOcorrencia()
                    {
                        Codigo = motivoBd?.Codigo ?? motivo,
                        Descricao = motivoBd?.Descricao ?? ""
                    };

                    motivosOcorrencia.Add(motivoOcorrencia);
                }

                // DataCredito is text in ddMMyy; DateTime.MinValue from this conversion is treated
                // as "no credit date" by the next line.
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataDaOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // Counts as a payment only when there is both a credit date and a positive
                // credited value.
                var foiDeTerminoUsandoDataDaOcorrenciao = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // Both conditions need a positive value, so this fallback applies only when the
                // credit date came back as DateTime.MinValue. Example: value 150.00, no credit
                // date, occurrence status equal to Baixado: DataCredito becomes DataOcorrencia and
                // Pagamento is true. With value 0 the flag stays false and the MinValue date is
                // kept.
                if (!foiDeTerminoUsandoDataDaOcorrenciao && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    foiDeTerminoUsandoDataDaOcorrenciao = true;
                }

                // NumeroControle drops leading zeros and then surrounding spaces, so "000123   "
                // becomes "123". A null SeuNumero stays null, and an all-zero one becomes "".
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
                    DataOcorrencia = dataDaOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = foiDeTerminoUsandoDataDaOcorrenciao
                };

                this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance the class holds, so a later call
        /// replaces the occurrences seen by earlier callers.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return this.ContaCorrenteCobranca;
        }
    }
}
