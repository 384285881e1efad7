/*
 * Reads a CCB CNAB 400 return file and turns each Detalhe1 line into an OcorrenciaCobranca on the
 * shared ContaCorrenteCobranca. The FileHelpers engine calls RecordSelector for every line to pick
 * the header, detail or trailer type, and throws on any line it cannot classify.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca passes the parsed records to
 * PreencheListaDeRegistro. That method replaces the account's occurrence list, copies file data
 * from the first header, and maps each detail using the bank's occurrence table.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.bancoCCB.Cnab400
{
    public class RetornoBancoCCBCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoCCBCob400()
        {
            LayoutBancario = new BancoCCBCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoCCBCob400HeaderRetorno),
                typeof(BancoCCBCob400Detalhe1Retorno),
                typeof(BancoCCBCob400TrailerRetorno)
            );
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer are tested before details. A line that matches none of them
            // aborts the whole read with an exception that quotes the line.
            if (ValidaHeadersTrailers(recordString, out var type)) return type;

            if (ValidaDetalhes(recordString, out var type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoCCBCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoCCBCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoCCBCob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header must start with "0", the numeric value of EnumTipoDeArquivo.Retorno and
        /// "RETORNO", and hold "320" at index 76–78. A line that passes the prefix test but is
        /// shorter than 79 characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{(int) EnumTipoDeArquivo.Retorno}{"RETORNO"}") && recordString.Substring(76, 3).Equals("320");
        /// <summary>
        /// Any line starting with "9" is taken as the trailer.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");
        /// <summary>
        /// Details are recognised only by the prefixes "101" and "102".
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");


        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first means each read replaces earlier occurrences instead of adding to
            // them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. With no header, the file date, name and bank keep
            // their previous values.
            var headerArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoCCBCob400HeaderRetorno))
                .Cast<BancoCCBCob400HeaderRetorno>()
                .FirstOrDefault();

            var listaRegistroDetalhe1Traducao = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoCCBCob400Detalhe1Retorno))
                .Cast<BancoCCBCob400Detalhe1Retorno>().ToList();

            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao.ConverteStringParaData("ddMMyy");
                // Keeps only the file name, so "in/ret.txt" becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.CodigoBanco;
            }

            // The occurrence table is built once per read and searched for each detail. An unknown
            // code leaves ocorrencia null, which here only affects the Pagamento flag.
            var ocorrenciaBancarias = new TabelasDoBancoCCB().OcorrenciaBancarias();

            var i = 0;
            var total = listaRegistroDetalhe1Traducao.Count;
            foreach (var detalhe1Retorno in listaRegistroDetalhe1Traducao)
            {
                i++;
                // Progress is reported every 500 details, so 1200 details report at 500 and 1000
                // but not at the end. A null progresso skips reporting.
                if (i % 500 == 0)
                {
                    var texto = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {total}";
                    progresso?.Invoke(i, total, texto);
                }

                var ocorrencia =
                    ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);

                var dataCredito = detalhe1Retorno.DataCredito;


                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A detail counts as a payment when it has a credit date and a positive ValorPago,
                // or when its matched occurrence has StatusTitulo 4, even without a credit.
                var pagamento = (dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0) ||
                                ocorrencia?.StatusTitulo == 4;

                // ValorCredito takes the detail's ValorPago, while ValorPago takes ValorDoTitulo.
                // NumeroControle drops leading zeros and then spaces, so "0000123  " becomes
                // "123".
                var ocorrenciaLiquidacao = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.CodigoBanco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroInscricao,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaDeCobranca,
                    ValorJurosPago = detalhe1Retorno.JurosDeMora,
                    ValorDesconto = detalhe1Retorno.JurosDesconto,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorOutrasDespesas = detalhe1Retorno.OutrasDespesas,
                    Pagamento = pagamento,
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaLiquidacao);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Fills the shared ContaCorrenteCobranca in place and returns that same instance.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
