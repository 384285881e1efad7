/*
 * Reads a Banco Inter Cob400 Garantia CNAB 400 return file into
 * `ContaCorrenteCobranca.OcorrenciasCobranca`. `RecordSelector` picks a record class for each line
 * by its leading characters. `PreencheListaDeRegistro` takes file data from the header, then turns
 * each type-7 detail into an occurrence. For each one it resolves reason codes against the bank's
 * occurrence table, decides whether the title counts as paid, and derives interest and discount
 * from the received amount. Generating a file is not supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia
{
    public class RetornoBancoInterCob400Garantia : BaseLeitorDeArquivosCobranca
    {
        public const string CodigoLiquidacaoNormal = "01";

        public RetornoBancoInterCob400Garantia()
        {
            LayoutBancario = new BancoInterCob400GarantiaLayout();
        }


        /// <summary>
        /// The selector delegate decides the class for each line. The listed types are the classes
        /// the engine may create.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new RecordTypeSelector(RecordSelector)
                                                                                              , typeof(BancoInterCob400GarantiaDetalhe7Retorno)
                                                                                              , typeof(BancoInterCob400GarantiaHeaderRetorno)
                                                                                              , typeof(BancoInterCob400GarantiaTrailerRetorno));

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(Object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return this.ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {

            // Clears earlier occurrences so that a second read does not add to the first one's
            // results.
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            var registroHeaderDoArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoInterCob400GarantiaHeaderRetorno)).Cast<BancoInterCob400GarantiaHeaderRetorno>().FirstOrDefault();
            var ocorrencias =
                listaDeRegistrosDoArquivo
                    .Where(c => c.GetType() == typeof(BancoInterCob400GarantiaDetalhe7Retorno)).Cast<BancoInterCob400GarantiaDetalhe7Retorno>()
                    .ToList();

            if (registroHeaderDoArquivo != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = registroHeaderDoArquivo.DataGravacaoArquivo;
                // Keeps only the file-name part of the stored path.
                this.ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                this.ContaCorrenteCobranca.Banco = registroHeaderDoArquivo.Branco;
            }

            var ocorrenciasArquivo = new TabelasDoBancoInter().OcorrenciaBancarias();
            int progressoContador = 0,
                progressoMaximo = ocorrencias.Count;
            foreach (var detalhe7Retorno in ocorrencias)
            {
                progressoContador++;
                // Reports progress every 500 details. With 1200 details the callback fires at 500
                // and 1000, and with fewer than 500 it never fires. A null callback is skipped.
                if (progressoContador % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {progressoContador} de {progressoMaximo}";
                    progresso?.Invoke(progressoContador, progressoMaximo, mensagem);
                }
                // Each code from the trimmed reason field is looked up in the occurrence found for
                // the detail's Comando.
                var motivos = detalhe7Retorno.NaturezaReceb.Trim().ListaDeStringsPorGroupDe(2);

                var ocorrencia = ocorrenciasArquivo.FirstOrDefault(x => x.Codigo == detalhe7Retorno.Comando);

                var ocorrenciaMotivos = new List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var ocorrenciaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // A "00" code with no table entry is dropped. Other unknown codes are kept
                    // with an empty description.
                    if (ocorrenciaMotivo == null && motivo == "00") continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaMotivo?.Descricao ?? ""
                    };

                    ocorrenciaMotivos.Add(motivoOcorrencia);
                }

                var dataOcorrencia = detalhe7Retorno.DataOcorrencia;
                var dataPagamento = detalhe7Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                // A title counts as paid when a credit date was read, meaning not
                // DateTime.MinValue, and the title value is positive.
                var pagamento = dataPagamento != DateTime.MinValue && detalhe7Retorno.ValorTitulo > 0;

                var listaOcorrencias = new List<int>
                {
                    StatusDeBoletoEnum.Baixado.To<int>(),
                    StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
                    StatusDeBoletoEnum.BaixaDescontado.To<int>(),
                };

                // For a write-off status (Baixado, BaixaEmCartorio or BaixaDescontado) with a
                // positive value but no credit date, the occurrence date becomes the payment date.
                if (!pagamento && ocorrencia != null &&
                              listaOcorrencias.Contains(ocorrencia.StatusTitulo.To<int>())
                              && detalhe7Retorno.ValorTitulo > (decimal)0)
                {
                    dataPagamento = dataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrencia != null &&
                              listaOcorrencias.Contains(ocorrencia.StatusTitulo.To<int>())
                              && dataPagamento != DateTime.MinValue)
                {
                    pagamento = true;
                }

                // Amount received above the slip value is treated as interest paid, and a positive
                // amount below it as discount. Received 105 on 100 gives interest 5, and received 95
                // gives discount 5.
                var valorJurosPago = detalhe7Retorno.ValorRecebido > detalhe7Retorno.ValorTitulo
                                        ? detalhe7Retorno.ValorRecebido - detalhe7Retorno.ValorTitulo
                                        : (decimal)0;

                // A received amount of zero gives no discount, even though it is below the title
                // value.
                var valorDesconto = detalhe7Retorno.ValorRecebido > (decimal)0
                                    && detalhe7Retorno.ValorRecebido < detalhe7Retorno.ValorTitulo
                                        ? detalhe7Retorno.ValorTitulo - detalhe7Retorno.ValorRecebido
                                        : (decimal)0;


                var linhaOcorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe7Retorno.NumeroBancario.TrimStart('0').PadLeft(11, '0').Substring(0, 11) ,
                    Banco = detalhe7Retorno.Banco,
                    DataCredito = dataPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    ValorCredito = detalhe7Retorno.ValorTitulo,
                    Carteira = detalhe7Retorno.NumeroCarteira,
                    Agencia = detalhe7Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = ocorrenciaMotivos,
                    ValorPago = detalhe7Retorno.ValorTitulo,
                    ValorAbatimento = detalhe7Retorno.ValorAbatimento,
                    ValorJurosPago = valorJurosPago,
                    ValorTaxaCobranca = detalhe7Retorno.ValorTarifa.ConvertTo2Decimal(),
                    ValorDesconto = valorDesconto,
                    ValorOutrosAcrescimos = detalhe7Retorno.OutrasDespesas,
                    TipoDeCobranca = detalhe7Retorno.TipoCobranca,
                    TipoDeCobrancaAnterior = detalhe7Retorno.TipoCobrancaAnterior,
                    NumeroControle = detalhe7Retorno.ControleInterno?.TrimStart('0').Trim(),
                    OcorrenciaCodigo = detalhe7Retorno.Comando,
                    Pagamento = pagamento
                };

                this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(linhaOcorrencia);
            }
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer are tested before the detail prefix. A line that matches none of
            // them throws with the line's text.
            if (ValidaHeadersTrailers(recordString, out var type1)) return type1;

            if(ValidaDetalhes(recordString, out var type2)) return type2;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoInterCob400GarantiaHeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoInterCob400GarantiaTrailerRetorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Any line starting with "9" is treated as the trailer.
        /// </summary>
        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// A header must start with "0", the Retorno enum's integer value and "RETORNO", and carry
        /// "077" at positions 76 to 78.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO")
                                                      && recordString.Substring(76, 3).Equals("077");

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForDetalhe(recordString))
            {
                type2 = typeof(BancoInterCob400GarantiaDetalhe7Retorno);
                return true;
            }
            type2 = null;
            return false;
        }
        /// <summary>
        /// Only lines starting with "7" are read as details.
        /// </summary>
        private bool SeForDetalhe(string recordString) => recordString.StartsWith("7");
        private bool SeForDetalhe1(string recordString) => recordString.StartsWith("1");


        /// <summary>
        /// Not supported, because this class only reads return files.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }
    }
}
