/*
 * Reads a CNAB444 return file into collection occurrences on ContaCorrenteCobranca. For each line
 * the engine asks RecordSelector for the type: a header starts with "0", the numeric return code
 * and "RETORNO" and has "FROMTIS" in characters 81–94; a trailer starts with "9"; a detail starts
 * with "1"; any other line stops the read with an exception. After parsing, the header sets the
 * file date and bank, and each detail becomes one OcorrenciaCobranca, matched against the
 * occurrence table, with progress reported every 500 details. Generating files is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444
{
    public class RetornoFidcFromtisCob444 : BaseLeitorDeArquivosCobranca
    {
        public RetornoFidcFromtisCob444()
        {
            LayoutBancario = new FidcFromtisCobLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(RecordSelector, typeof(FidcFromtisCob444Header), typeof(FidcFromtisCob444Detalhe), typeof(FidcFromtisCob444Trailer));

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // The checks run header, trailer, then detail, and the first match wins.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(FidcFromtisCob444Header);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(FidcFromtisCob444Trailer);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(FidcFromtisCob444Detalhe);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Short-circuiting keeps Substring(80, 14) from running on lines without the prefix, but a
        /// matching line shorter than 94 characters throws.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{0}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(80, 14).Contains("FROMTIS");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("1");

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Earlier occurrences are cleared so that repeated reads don't pile up.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used; without one, the date, file name and bank stay as
            // they were.
            var headerRetorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(FidcFromtisCob444Header)).Cast<FidcFromtisCob444Header>().FirstOrDefault();

            var listaDeRegistroDetalhe1Retorno = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(FidcFromtisCob444Detalhe)).Cast<FidcFromtisCob444Detalhe>().ToList();

            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGravacao;
                // Keeps only the file name, dropping any directory part.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.NumeroBanco;
            }
            var tabelaOcorrencia = new TabelasFidcFromtisCob444().OcorrenciaBancarias();

            var cont = 0;
            var contLegenda = listaDeRegistroDetalhe1Retorno.Count;

            foreach (var detalhe1Retorno in listaDeRegistroDetalhe1Retorno)
            {
                cont++;

                // Progress fires only on multiples of 500, so 1,250 details report at 500 and
                // 1,000 but not at the end.
                if (cont % 500 == 0)
                {
                    var msgCmdComplementar = $"Realizando a leitura do arquivo, ocorrências lidas {cont} de {contLegenda}";

                    progresso?.Invoke(cont, contLegenda, msgCmdComplementar);
                }

                // An unknown occurrence code gives null, which affects only the status-4 test
                // below.
                var ocorrenciaBancaria = tabelaOcorrencia.FirstOrDefault(x => x.Codigo == detalhe1Retorno.IdentificacaoOcorrencia);

                var dataCredito = detalhe1Retorno.DataLiquidacao.ConverteStringParaData("ddMMyyyy");

                // && binds tighter than ||: a payment needs a settlement date other than MinValue
                // and a positive amount, or an occurrence whose StatusTitulo is 4.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0 || ocorrenciaBancaria?.StatusTitulo == 4;

                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.IdentificacaoTituloBanco,
                    Banco = detalhe1Retorno.BancoEncarregado,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.IdentificacaoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Agencia = detalhe1Retorno.AgenciaDepositaria,
                    NumeroControle = detalhe1Retorno.NumeroControleParticipante?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.InscricaoSacado,
                    ValorPago = detalhe1Retorno.ValorPago,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    Pagamento = pagamento,
                    DataVencimentoTitulo = detalhe1Retorno.DataVencimento.ConverteDataParaString("ddMMyy"),
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This class only reads return files and never writes records.
            throw new NotSupportedException();
        }
    }
}
