/*
 * Reads a Bradesco CNAB 400 return file and turns its lines into the ContaCorrenteCobranca state
 * kept by the base reader. CrieEngineDeGeracaoDoArquivo builds a FileHelpers MultiRecordEngine
 * whose selector classifies each raw line as header, trailer, type-1 detail or type-4 detail. Any
 * other line raises an exception. The parsed objects then reach
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca. That method clears the occurrence list, copies
 * header data, and builds one OcorrenciaCobranca per type-1 detail. It resolves the occurrence and
 * reason codes from the Bradesco table, decides whether the item counts as a payment, and attaches
 * Pix data from the type-4 line that follows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using static MeldeVel.Infra.Arquivos.Arquivos.EnumTipoDeArquivo;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR
{
    public class RetornoBancoBradescoCob400TelvelorAsset : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Sets the layout object that the base reader uses for this return format.
        /// </summary>
        public RetornoBancoBradescoCob400TelvelorAsset()
        {
            LayoutBancario = new BancoBradescoCob400LayoutTelvelorAsset();
        }

        /// <summary>
        /// The selector may only return the four types registered here, because the engine creates
        /// records only of these types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoBradescoCob400HeaderRetornoTelvelorAsset),
                typeof(BancoBradescoCob400Detalhe1RetornoTelvelorAsset),
                typeof(BancoBradescoCob400Detalhe4RetornoTelvelorAsset),
                typeof(BancoBradescoCob400TrailerRetornoTelvelorAsset));
        }

        /// <summary>
        /// Header and trailer are tested before details, and the first match wins. A line matching
        /// none of the patterns stops parsing with an exception that quotes the whole line.
        /// </summary>
        Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            var tipoHeaderTrailer = ValidaHeadersTrailers(recordString, out Type type);
            if (tipoHeaderTrailer)
                return type;

            var tipoDetalhe = ValidaDetalhes(recordString, out Type type1);
            if (tipoDetalhe)
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoTelvelorAsset);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoTelvelorAsset);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoTelvelorAsset);
                return true;
            }
            else if (SeForDetalhe4(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe4RetornoTelvelorAsset);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header needs a prefix of "0", the Retorno enum's integer and "RETORNO", plus "237" at
        /// positions 77–79. A line with that prefix but fewer than 79 characters makes Substring
        /// throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith($"{"0"}{Retorno.To<int>()}RETORNO")
            && recordString.Substring(76, 3).Equals("237");
        }

        /// <summary>
        /// A trailer needs a prefix of "9" plus the Retorno enum's integer, with "237" at positions
        /// 5–7.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith($"{"9"}{Retorno.To<int>()}")
            && recordString.Substring(4, 3).Equals("237");
        }

        /// <summary>
        /// A type-1 detail is any line starting with "101" or "102". No other type-1 prefix is
        /// accepted.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private static bool SeForDetalhe4(string recordString)
        {
            return recordString.StartsWith("4");
        }

        /// <summary>
        /// Clearing first keeps a second call from appending to the occurrences of an earlier file.
        /// Records are filtered by exact runtime type, so only instances of the registered classes
        /// are picked up.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoTelvelorAsset)).Cast<BancoBradescoCob400HeaderRetornoTelvelorAsset>().FirstOrDefault();

            var detalhe1s = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoTelvelorAsset)).Cast<BancoBradescoCob400Detalhe1RetornoTelvelorAsset>().ToList();

            var detalhe4s = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe4RetornoTelvelorAsset)).Cast<BancoBradescoCob400Detalhe4RetornoTelvelorAsset>().ToList();

            // Without a header the file date and bank are left unchanged, and each item falls back
            // to bank "237".
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();
            var quantidadeDeItens = detalhe1s.Count;
            int contador = 0;
            foreach (var detalhe1Retorno in detalhe1s)
            {
                contador++;
                // Progress fires every 500 details, not at the end. With 1200 details it reports
                // 500 and 1000 only, and files under 500 details send no progress at all.
                if (contador % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {quantidadeDeItens}";
                    progresso?.Invoke(contador, quantidadeDeItens, mensagem);
                }

                var listaMotivosRejeicao = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // An unknown occurrence code leaves this null. Every reason is then treated as
                // unmatched and kept with an empty description.
                var identificaOcorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivos = new List<MotivoOcorrencia>();

                foreach (var motivo in listaMotivosRejeicao)
                {
                    var motivoBancario = identificaOcorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // The "00" code is dropped only when the table has no entry for it. Any other
                    // unmatched code is kept with its raw value and an empty description.
                    if (motivoBancario == null && motivo == "00")  
                        continue;

                    var tableMotivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoBancario?.Codigo ?? motivo,
                        Descricao = motivoBancario?.Descricao ?? "",
                    };
                    motivos.Add(tableMotivoOcorrencia);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var stringDataOcorrenciaTemporaria = detalhe1Retorno.DataOcorrencia.ConverteDataParaString();
                // A payment needs a credit date other than DateTime.MinValue and a positive credit
                // value. If the occurrence maps to a Baixado status, either condition alone is
                // enough. For example, Baixado with a value of 150 and no date takes the
                // occurrence date as the credit date.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                if (!pagamento && identificaOcorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && identificaOcorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataCredito != DateTime.MinValue)
                {
                    pagamento = true;
                }

                var itemRetorno = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = header?.Banco ?? "237",
                    DataCredito = dataCredito.ConverteDataParaString(),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = stringDataOcorrenciaTemporaria,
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
                    DataVencimentoTitulo = detalhe1Retorno.DataVencimento.ConverteStringParaData("ddMMyy").ConverteDataParaString(),
                    Pagamento = pagamento
                };

                var detalhe4 = detalhe4s.FirstOrDefault(x => x.SequencialRegistro.To<int>() == detalhe1Retorno.SequencialRegistro.To<int>() + 1);
                if (detalhe4 != null)
                {
                    // The same trimmed ChavePix value fills both the QR code and the link fields.
                    itemRetorno.QrCodePix = detalhe4.ChavePix.Trim();
                    itemRetorno.LinkUrlPix = detalhe4.ChavePix.Trim();
                    itemRetorno.TxIdPix = detalhe4.Txid.Trim();
                }

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(itemRetorno);
            }

        }

        /// <summary>
        /// Fills the shared ContaCorrenteCobranca and returns that same instance, not a new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
