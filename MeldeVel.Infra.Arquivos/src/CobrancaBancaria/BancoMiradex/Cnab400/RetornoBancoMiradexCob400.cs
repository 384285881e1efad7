/*
 * Reads a CNAB 400 return file and turns its lines into OcorrenciaCobranca entries on the shared
 * ContaCorrenteCobranca. The MultiRecordEngine calls RecordSelector for each line, which
 * classifies the line as header, trailer, type 1 detail or type 3 detail by its leading characters
 * and bank code, and throws on anything else. ConvertaListaDeRegistrosEmOcorrenciaCobranca then
 * receives the parsed objects and splits them by type. It maps each type 1 detail, through the
 * bank's occurrence table, into one occurrence with its reason list and a payment flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400
{
    public class RetornoBancoMiradexCob400 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Sets the layout on the base class when the reader is constructed.
        /// </summary>
        public RetornoBancoMiradexCob400()
        {
            LayoutBancario = new BancoMiradexCob400Layout();
        }

        /// <summary>
        /// Every type that RecordSelector can return is listed here so that the engine can parse
        /// lines of that type.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                                                                                   (typeof(BancoMiradexCob400HeaderRetorno)),
                                                                                                   (typeof(BancoMiradexCob400Detalhe1Retorno)),
                                                                                                   (typeof(BancoMiradexCob400Detalhe3Retorno)),
                                                                                                   (typeof(BancoMiradexCob400TrailerRetorno)));

        /// <summary>
        /// Header and trailer are tested before details. A type 2 line, a blank line, or a line
        /// starting with "1" but not with "101" or "102" matches none of the tests and stops the
        /// whole read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var responseType))
                return responseType;

            if (ValidaDetalhes(recordString, out var responseTypeDetalhe))
                return responseTypeDetalhe;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoMiradexCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoMiradexCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoMiradexCob400Detalhe1Retorno);
                return true;
            }

            if (SeForDetalhe3(recordString))
            {
                type1 = typeof(BancoMiradexCob400Detalhe3Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header needs "0", the numeric value of EnumTipoDeArquivo.Retorno and the text RETORNO
        /// at the start, plus "712" in positions 77 to 79. Because of &amp;&amp;, Substring runs
        /// only after the prefix matches, so a line that has the prefix but is shorter than 79
        /// characters throws instead of returning false.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") &&
                                                     recordString.Substring(76, 3).Equals("712");
        
        /// <summary>
        /// A trailer starts with "9" and the return file type value, then has "712" from index 4,
        /// which is positions 5 to 7.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
            => recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("712");
        
        /// <summary>
        /// Only the "101" and "102" prefixes count as type 1 details.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        /// <summary>
        /// Any line starting with "3" is a type 3 detail; the header and trailer tests have already
        /// run, and those lines start with "0" and "9".
        /// </summary>
        private static bool SeForDetalhe3(string recordString) => recordString.StartsWith("3");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The occurrence list lives on the shared ContaCorrenteCobranca, so it is cleared
            // first; without this, a second file read by the same instance would add to the first
            // file's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header counts. When none was parsed, the date, file name and bank
            // stay as they were, and each occurrence falls back to bank "712".
            var headerDoArquivo =
                listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoMiradexCob400HeaderRetorno)).Cast<BancoMiradexCob400HeaderRetorno>().FirstOrDefault();
            var registrosDoTipo1 =
                listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoMiradexCob400Detalhe1Retorno)).Cast<BancoMiradexCob400Detalhe1Retorno>().ToList();
            var registrosDoTipo3 =
                listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoMiradexCob400Detalhe3Retorno)).Cast<BancoMiradexCob400Detalhe3Retorno>().ToList();

            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Keeps only the file name, so "C:\ret\cob.ret" becomes "cob.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }

            // The occurrence table is built once per call and searched by code for each record. If
            // a code appears twice the first entry wins, and an unknown code leaves ocorrencia
            // null, so no reason finds a description.
            var ocorrenciaBancarias = new TabelasDoBancoMiradexCob400().OcorrenciaBancarias();
            var contador = 0;

            var detalheCount = registrosDoTipo1.Count;

            foreach (var detalhe1Retorno in registrosDoTipo1)
            {
                contador++;

                // Progress is reported only on every 500th record, so with 1,200 records the
                // callback fires at 500 and 1,000 but not at 1,200; a null callback is skipped.
                if (contador % 500 == 0)
                {
                    var mens = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {detalheCount}";
                    progresso?.Invoke(contador, detalheCount, mens);
                }

                // Each group from ListaDeStringsPorGroupDe(2) is looked up among the reasons of
                // the matched occurrence.
                var motivos = detalhe1Retorno.MotivosRejeicoesOcorrencia.ListaDeStringsPorGroupDe(2);
                var ocorrencia = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivosDescricao = new List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var ocorrenciaBancariaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // A "00" group with no entry in the table is dropped. Any other unmatched code
                    // is kept with an empty description, and a "00" that the table does define is
                    // kept with its description.
                    if (ocorrenciaBancariaMotivo is null && motivo == "00")
                        continue;
                    
                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };
                    
                    motivosDescricao.Add(motivoOcorrencia);
                }

                var dataCredito = detalhe1Retorno.DataCredito;
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A record counts as a payment when it has a credit date and a positive paid
                // amount.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;
                
                // Otherwise, for an occurrence whose status is Baixado, a positive paid amount
                // still makes the record a payment and the occurrence date stands in for the
                // missing credit date. Failing that, a Baixado occurrence with a credit date but
                // no paid amount is also a payment. Example: ValorPago 150.00, DataCredito
                // MinValue and status Baixado give Pagamento true, with DataCredito equal to
                // DataOcorrencia.
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                
                else if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataCredito != DateTime.MinValue)
                    pagamento = true;

                // The paid amount goes to ValorCredito and the title amount to ValorPago.
                // SeuNumero loses its leading zeros and then its surrounding spaces, so "0000123
                // " becomes "123" and an all-zero value becomes empty. The due date arrives as
                // ddMMyy text and is reparsed into dd/MM/yyyy.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = headerDoArquivo?.Banco ?? "712",
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosDescricao,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0')?.Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.JurosMora,
                    ValorAbatimento = detalhe1Retorno.AbatimentoConcedidoTitulo,
                    ValorIof = detalhe1Retorno.IofDevido,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.DescontoConcedido,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutrasDespesas,
                    DataVencimentoTitulo = detalhe1Retorno.DataVencimento.ConverteStringParaData("ddMMyy").ConverteDataParaString("dd/MM/yyyy"),
                    Pagamento = pagamento
                };

                var detalheTipo3 = registrosDoTipo3.FirstOrDefault(x => x.SequencialArquivo.To<int>() == detalhe1Retorno.SequencialArquivo.To<int>() + 1);

                // Every type 1 detail yields exactly one occurrence, added in file order.
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Fills the shared ContaCorrenteCobranca and returns that same instance, which the reader
        /// keeps and clears again on the next call.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
