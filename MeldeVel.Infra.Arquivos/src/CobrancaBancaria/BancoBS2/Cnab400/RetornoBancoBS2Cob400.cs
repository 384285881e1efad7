/*
 * Reads a CNAB 400 return file for the BS2 layout. The engine built here sends each line through
 * RecordSelector, which picks a header, type-1 detail or trailer type from the line's leading
 * characters and throws on anything else. Conversion then clears the inherited
 * ContaCorrenteCobranca, copies header data into it, and adds one OcorrenciaCobranca per detail,
 * looking up each detail's service code in TabelasDoBancoBS2. The same ContaCorrenteCobranca
 * instance is returned, so every call overwrites its occurrences.
 */
using System;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400
{
    public class RetornoBancoBS2Cob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBS2Cob400()
        {
            // The layout is set in the constructor so it is in place before any file is read.
            LayoutBancario = new BancoBS2Cob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only these three record types can be produced, so a file containing type-2 details
            // cannot be parsed here.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoBS2Cob400HeaderRetorno),
                typeof(BancoBS2Cob400Detalhe1Retorno),
                typeof(BancoBS2Cob400TrailerRetorno)
            );
        }

        /// <summary>
        /// Header and trailer checks run before the detail check. A line matching none of them
        /// throws, and the exception text includes the line, which stops the whole read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;

            if (ValidaDetalhes(recordString, out Type type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBS2Cob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBS2Cob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBS2Cob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The prefix is "0", then the integer value of EnumTipoDeArquivo.Retorno, then
            // "RETORNO"; with a value of 2 this gives "02RETORNO". Because of &&, Substring(76, 3)
            // runs only after the prefix matches, and it throws if that line is shorter than 79
            // characters.
            return recordString.StartsWith(
                string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO")) &&
                   recordString.Substring(76, 3).Equals("218");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // Any line starting with "9" counts as a trailer, which is why this check runs before
            // details.
            return recordString.StartsWith("9");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // A detail line starting with "1" followed by anything other than "01" or "02" is not
            // recognised and makes RecordSelector throw.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps repeated conversions from piling up entries from earlier files.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBS2Cob400HeaderRetorno))
                .Cast<BancoBS2Cob400HeaderRetorno>().FirstOrDefault();
            var detalhes = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBS2Cob400Detalhe1Retorno)).Cast<BancoBS2Cob400Detalhe1Retorno>().ToList();
            
            // Without a header record, DataDoArquivo, NomeArquivo and Banco keep whatever values
            // they already had.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGravacao;
                // Strips any directory from the stored name, keeping only the file name.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.CodigoBanco;
            }

            // The occurrence table is built once per conversion. A CodigoServico with no match
            // leaves ocorrenciaBancaria null, so the status check below is false.
            var ocorrenciaBancarias = new TabelasDoBancoBS2().OcorrenciaBancarias();
            var contador = 0;
            var qtd = detalhes.Count;

            foreach (var detalhe1Retorno in detalhes)
            {
                contador++;
                // Progress is reported every 500 details; for 1,200 details, calls happen at 500
                // and 1,000 only. A null progresso is skipped.
                if (contador % 500 == 0)
                {
                    progresso?.Invoke(contador, qtd, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {qtd}");
                }

                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoServico);
                var dataCredito = detalhe1Retorno.DataLiquidacao.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataDaOcorrencia.ConverteStringParaData("ddMMyy").ToString("dd/MM/yyyy");
                // A detail counts as a payment when it has a credit date other than
                // DateTime.MinValue and a ValorPago above zero, or when the table gives status 4.
                // So ValorPago 0 with status 4 is still true.
                var pagamento = (dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0) || ocorrenciaBancaria?.StatusTitulo == 4;

                // ValorCredito takes the detail's ValorPago, while ValorPago takes ValorDoTitulo.
                // SeuNumero loses its leading zeros and then surrounding blanks, so "0001234   "
                // becomes "1234", but "  0012" stays "0012" because the zeros are not at the
                // start.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.BancoPagador,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoServico,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.AgenciaPagador,
                    DataOcorrencia = dataOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.InscricaoDaEmpresa,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTac,
                    ValorJurosPago = detalhe1Retorno.ValorJuros,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Fills the shared ContaCorrenteCobranca in place; the return value is that same
            // instance.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
