/*
 * Reads a Banco Guanabara CNAB400 return file and turns it into occurrences on
 * ContaCorrenteCobranca. RecordSelector classifies each line as header, trailer or Detalhe1 by
 * fixed prefixes and positions, and throws on anything else, so an unrecognised line stops the
 * read. After parsing, PreencheListaDeRegistro clears the account's occurrences and copies file
 * date and bank from the first header. It then maps each detail into an OcorrenciaCobranca,
 * resolving reason codes against the table from TabelasDoBancoSantander240.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca runs that mapping and returns the same account
 * object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira041
{
    public class RetornoBancoGuanabaraCob400Carteira041 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Each reader builds its own carteira 041 layout object.
        /// </summary>
        public RetornoBancoGuanabaraCob400Carteira041() =>
            LayoutBancario = new BancoGuanabaraCob400Carteira041Layout();

        #region Métodos protegidos

        /// <summary>
        /// The engine calls RecordSelector for each line to choose which of the three record types
        /// parses it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(RecordSelector,
                typeof(BancoGuanabaraCob400HeaderRetorno),
                typeof(BancoGuanabaraCob400Detalhe1Retorno),
                typeof(BancoGuanabaraCob400TrailerRetorno)
            );

        /// <summary>
        ///     Esté método é responsável por transformar a linha em um tipo de objeto
        ///     1. Caso ela seja Header do arquivo
        ///     2. Caso ela seja um registro detalhe
        ///     3. Caso ela seja o trailler do arquivo
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="recordString"></param>
        /// <returns></returns>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            #region Validação de quais registros iremos tratar

            if (ValidaHeadersTrailers(recordString, out var returnType))
                return returnType;

            if (ValidaDetalhes(recordString, out var returnTypeDetalhes))
                return returnTypeDetalhes;

            #endregion

            throw new Exception("Layout não identificado ou não suportado pelo sistema");
        }

        /// <summary>
        ///     Responsável por verificar se o registro em questão é um header ou um trailler
        /// </summary>
        /// <param name="recordString"></param>
        /// <param name="returnType"></param>
        /// <returns></returns>
        private static bool ValidaHeadersTrailers(string recordString, out Type returnType)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                returnType = typeof(BancoGuanabaraCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                returnType = typeof(BancoGuanabaraCob400TrailerRetorno);
                return true;
            }

            returnType = null;
            return false;
        }

        /// <summary>
        ///     Responsável por verificar se o layout em questão é um registro detalhe
        /// </summary>
        /// <param name="recordString"></param>
        /// <param name="returnType"></param>
        /// <returns></returns>
        private static bool ValidaDetalhes(string recordString, out Type returnType)
        {
            if (SeForDetalhe1(recordString))
            {
                returnType = typeof(BancoGuanabaraCob400Detalhe1Retorno);
                return true;
            }

            returnType = null;
            return false;
        }

        /// <summary>
        /// A header starts with "0", the integer value of EnumTipoDeArquivo.Retorno and "RETORNO",
        /// and has "612" at zero-based positions 76 to 78. A line that passes the prefix test but
        /// is shorter than 79 characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith($"{"0"}{((int)EnumTipoDeArquivo.Retorno).To<int>()}RETORNO") &&
            recordString.Substring(76, 3).Equals("612");

        /// <summary>
        /// A trailer starts with "9" and the Retorno value, with "612" at zero-based positions 4 to
        /// 6.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) =>
            recordString.StartsWith($"{"9"}{((int)EnumTipoDeArquivo.Retorno).To<int>()}") &&
            recordString.Substring(4, 3).Equals("612");

        /// <summary>
        /// A detail starts with "101" or "102" and has "00" at zero-based positions 21 to 22; both
        /// prefixes are parsed as Detalhe1.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) =>
            (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato,
            Action<int, int, string> progresso)
        {
            // Clearing first means each read replaces, rather than adds to, occurrences left from
            // an earlier read on the same account.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Types are compared exactly and only the first header is used. With no header, the
            // account's date, file name and bank stay as they were.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoGuanabaraCob400HeaderRetorno)).Cast<BancoGuanabaraCob400HeaderRetorno>().FirstOrDefault();

            var ocorrenciasCobranca = listaDeRegistrosDoArquivoDeExtrato
                                      .Where(c => c.GetType() == typeof(BancoGuanabaraCob400Detalhe1Retorno))
                                      .Cast<BancoGuanabaraCob400Detalhe1Retorno>().ToList();

            #region Preenche Conta Corrente

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao.ConverteStringParaData("ddMMyy");
                // Keeps only the file name, so a full path ending in "ret.txt" becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            #endregion

            // Occurrence and reason codes are looked up in this table. Codes not found still
            // produce occurrences, just without bank descriptions.
            var ocorrenciasBanco = new TabelasDoBancoSantander240().OcorrenciaBancarias();
            var contador = 0;
            var fim = ocorrenciasCobranca.Count;

            foreach (var detalhe1Retorno in ocorrenciasCobranca)
            {
                contador++;

                // Progress is reported at every 500th detail (500, 1000, and so on), so a file
                // with fewer than 500 details reports nothing. A null callback is skipped.
                if (contador % 500 == 0)
                    progresso?.Invoke(contador, fim,
                        $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {fim}");

                var listaDeMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrencia = ocorrenciasBanco.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);

                var ocorrenciaMotivos = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivos)
                {
                    var motivoBanco = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // An unknown "00" is dropped, but any other unknown code is kept with an empty
                    // description. For example, groups "00" and "A1", both unknown, leave only
                    // "A1". When the occurrence code itself is not found, every code is treated as
                    // unknown.
                    if (motivoBanco == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoBanco?.Codigo ?? motivo,
                        Descricao = motivoBanco?.Descricao ?? string.Empty
                    };

                    ocorrenciaMotivos.Add(motivoOcorrencia);
                }

                #region Mapeamento das propriedades

                var dataCreditoConvertidaParaData =
                    detalhe1Retorno.DataDoCredito.ConverteStringParaData("ddMMyy");

                var ocorrenciaDataConvertida =
                        detalhe1Retorno.DataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy");


                // The detail counts as a payment only when the converted credit date is not
                // DateTime.MinValue and ValorPago is above zero.
                var pagamento = dataCreditoConvertidaParaData != DateTime.MinValue &&
                                detalhe1Retorno.ValorPago > 0;

                // NossoNumero strips leading zeros and then left-pads to eight digits:
                // "000000000123" becomes "00000123", while a nine-digit value stays nine.
                // SeuNumero loses its leading zeros, so "000045" becomes "45".
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumeroCorrespondente?.TrimStart('0').PadLeft(8, '0').Trim(),
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCreditoConvertidaParaData.ConverteDataParaString("ddMMyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.NumeroDaCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta,
                    DataOcorrencia = ocorrenciaDataConvertida,
                    MotivosOcorrencia = ocorrenciaMotivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDoDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.JurosMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.OutroCreditos,
                    Pagamento = pagamento
                };

                #endregion

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);


            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca that PreencheListaDeRegistro filled, not a new
        /// object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }

        #endregion
    }
}
