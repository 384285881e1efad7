/*
 * Reads a returned collection file and turns its detail lines into OcorrenciaCobranca entries on
 * ContaCorrenteCobranca. The FileHelpers engine calls RecordSelector on each line to choose the
 * header, detail or trailer class. ConvertaListaDeRegistrosEmOcorrenciaCobranca takes the parsed
 * objects and copies the header data onto the account. For each detail it looks up the occurrence
 * code in TabelasBancoItauCob444Frts to decide whether the detail counts as a payment, and it
 * reports progress to the optional callback. Asking this class for records to write throws.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS
{
    #region

    using System;
    using System.Collections;
    using System.IO;
    using System.Linq;
    using FileHelpers;   
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444;
    using MeldeVel.Infra.Tipos.Extensoes;

    #endregion

    public class RetornoBancoItauCob444Frts : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoItauCob444Frts()
        {
            LayoutBancario = new BancoItauCob444FrtsLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new(
            RecordSelector,
            typeof(FidcFromtisCob444Header),
            typeof(FidcFromtisCob444Detalhe),
            typeof(FidcFromtisCob444Trailer));

        /// <summary>
        /// Header and trailer are tested before details. A line that matches none of the three
        /// shapes throws a plain Exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var headTrailType))
                return headTrailType;

            if (ValidaDetalhes(recordString, out var detType))
                return detType;

            throw new Exception(
                $"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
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
        /// A header starts with "0", then the integer value of EnumTipoDeArquivo.Retorno, then the
        /// literal RETORNO, and it carries the expected marker within the 14 characters from index
        /// 80. A line that passes the prefix test but is shorter than 94 characters makes Substring
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith(
                $"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") &&
            recordString.Substring(80, 14).Contains("FROMTIS");

        /// <summary>
        /// Only the first character is checked, so any line that begins with 9 is a trailer.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) =>
            recordString.StartsWith("9");

        private static bool SeForDetalhe1(string recordString) =>
            recordString.StartsWith("1");

        protected override ContaCorrenteCobranca
            ConvertaListaDeRegistrosEmOcorrenciaCobranca(
                object[] listaDeRegistrosDoArquivo,
                Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }

        /// <summary>
        /// Clearing first stops earlier reads from piling up in OcorrenciasCobranca. Records are
        /// sorted by exact runtime type. Only the first header is used and trailers are ignored; a
        /// file with no header still yields occurrences.
        /// </summary>
        private void PreencheListaDeRegistro(
            object[] listaDeRegistrosDoArquivoDeExtrato,
            Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var header = listaDeRegistrosDoArquivoDeExtrato.Where(
                    c => c.GetType() == typeof(FidcFromtisCob444Header))
                .Cast<FidcFromtisCob444Header>()
                .FirstOrDefault();

            var detalhes1Retorno = listaDeRegistrosDoArquivoDeExtrato.Where(
                    c => c.GetType() == typeof(FidcFromtisCob444Detalhe))
                .Cast<FidcFromtisCob444Detalhe>()
                .ToList();

            if (header is not null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGravacao;
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(
                    ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.NumeroBanco;
            }

            var ocorrenciaBancarias = new TabelasBancoItauCob444Frts().OcorrenciaBancarias();
            var contador = 0;
            var total = detalhes1Retorno.Count;

            foreach (var detalhe1Retorno in detalhes1Retorno)
            {
                contador++;
                string mensagem;

                // Progress is reported only on every 500th detail. A file with 1,200 details
                // reports at 500 and 1,000, and one with fewer than 500 reports nothing.
                if (contador % 500 == 0)
                {
                    mensagem =
                        $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {total}";
                    progresso?.Invoke(contador, total, mensagem);
                }

                // A code that is not in the table gives null, and the status check below is then
                // false.
                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(
                    x => x.Codigo == detalhe1Retorno.IdentificacaoOcorrencia);

                var data = detalhe1Retorno.DataLiquidacao.ConverteStringParaData("ddMMyyyy");
                // This evaluates as (a valid date and ValorPago > 0) or a cancelled status,
                // because && binds tighter than ||. DateTime.MinValue is taken to mean there is no
                // liquidation date. A detail with code 77, which maps to Cancelado, counts as a
                // payment even when nothing was paid.
                var siglaOcorrenciaDeCreditos = !(data == DateTime.MinValue) &&
                                                detalhe1Retorno.ValorPago > 0 ||
                                                ocorrenciaBancaria?.StatusTitulo ==
                                                (int)StatusDeBoletoEnum.Cancelado;


                // NumeroControle drops leading zeros and then surrounding spaces, so "000123 "
                // becomes "123" and an all-zero value becomes empty. NumeroDocumento is filled
                // from the payer's registration field InscricaoSacado.
                var ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.IdentificacaoTituloBanco,
                    Banco = detalhe1Retorno.BancoEncarregado,
                    DataCredito = data.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.IdentificacaoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Agencia = detalhe1Retorno.AgenciaDepositaria,
                    NumeroControle = detalhe1Retorno.NumeroControleParticipante
                       ?
                        .TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.InscricaoSacado,
                    ValorPago = detalhe1Retorno.ValorPago,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    Pagamento = siglaOcorrenciaDeCreditos,
                    DataVencimentoTitulo =
                        detalhe1Retorno.DataVencimento.ConverteDataParaString("ddMMyy")
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        /// <summary>
        /// The return layout is read-only, so building records to write always throws.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros() =>
            throw new NotSupportedException("O arquivo de retorno não gera registros.");
    }
}
