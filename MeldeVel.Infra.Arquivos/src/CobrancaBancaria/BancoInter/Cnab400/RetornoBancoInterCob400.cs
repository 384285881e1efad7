/*
 * Reads a Banco Inter CNAB 400 return file. A record selector sorts each line by its leading
 * characters into header, trailer, type-1 detail or type-7 detail. The conversion step then turns
 * each type-1 detail into a collection occurrence on the ContaCorrenteCobranca held by the base
 * class. The header supplies the file date and bank code. Each detail's occurrence code is matched
 * against the bank's occurrence table, and payment status, interest and discount are worked out
 * from the paid value against the face value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400
{
    public class RetornoBancoInterCob400 : BaseLeitorDeArquivosCobranca
    {
        public const string CodigoLiquidacaoNormal = "01";

        public RetornoBancoInterCob400()
        {
            LayoutBancario = new BancoInterCob400Layout();
        }

        #region Overrides of BaseLeitorDeArquivosCobranca

        /// <summary>
        /// The engine calls RecordSelector for every line to choose which of these record types
        /// parses it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(RecordSelector,
                typeof(BancoInterCob400Detalhe7Retorno),
                typeof(BancoInterCob400HeaderRetorno),
                typeof(BancoInterCob400Detalhe1Retorno),
                typeof(BancoInterCob400TrailerRetorno));

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance the base class holds, filled in place
        /// rather than built anew.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first stops a second read from appending to the occurrences of an earlier
            // file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used; with none, the file date, name and bank keep their
            // previous values.
            var headerRetorno = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoInterCob400HeaderRetorno)).Cast<BancoInterCob400HeaderRetorno>().FirstOrDefault();
            var ocorrenciaRetorno = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoInterCob400Detalhe1Retorno)).Cast<BancoInterCob400Detalhe1Retorno>().ToList();
            var ocorrenciaRetorno2 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoInterCob400Detalhe7Retorno)).Cast<BancoInterCob400Detalhe7Retorno>().ToList();

            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGravacaoArquivo;
                // Keeps only the file name part of the stored name, e.g. "ret/inter.ret" becomes
                // "inter.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.CodigoBanco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoInter().OcorrenciaBancarias();
            var i = 0;
            // Progress is reported every 500th type-1 detail, and the total shown is the number of
            // type-7 records.
            var total = ocorrenciaRetorno2.Count;

            foreach (var detalhe1Retorno in ocorrenciaRetorno)
            {
                i++;
                if (i % 500 == 0)
                    progresso?.Invoke(i, total, $"Realizando a leitura do arquivo, ocorrências lidas {i} de {total}");

                // The trimmed occurrence code goes through ListaDeStringsPorGroupDe(2), and each
                // resulting string is treated as a motive code.
                var ListaOcorrencias = detalhe1Retorno.Ocorrencia.Trim().ListaDeStringsPorGroupDe(2);

                // The lookup compares the raw, untrimmed code. When nothing matches, each motive
                // keeps its own code with an empty description.
                var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in ListaOcorrencias)
                {
                    var motivoOcorrencia = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A "00" motive is dropped only when the table has no entry for it; an unknown
                    // non-zero code is still kept.
                    if (motivoOcorrencia == null && motivo == "00")
                        continue;
                    var ocorrenciaCobrancaMotivo = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };
                    motivos.Add(ocorrenciaCobrancaMotivo);
                }

                DateTime dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteStringParaData("ddMMyy");
                DateTime dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");

                // A line counts as paid when its credit date is not DateTime.MinValue and its paid
                // value is positive.
                bool pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.valorPago > 0;

                var statusValidosPagamento = new List<int>
                {
                    StatusDeBoletoEnum.Baixado.To<int>(),
                    StatusDeBoletoEnum.BaixaEmCartorio.To<int>(),
                    StatusDeBoletoEnum.BaixaDescontado.To<int>()
                };
                // These are fallbacks for occurrences whose table status is Baixado,
                // BaixaEmCartorio or BaixaDescontado. If there is a paid value but no credit date,
                // the occurrence date becomes the credit date. If there is a credit date but no
                // paid value, the line is still marked paid.
                if (!pagamento && ocorrenciaBancaria != null && statusValidosPagamento.Contains(ocorrenciaBancaria.StatusTitulo.To<int>()) && detalhe1Retorno.valorPago > 0)
                {
                    dataCredito = dataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrenciaBancaria != null && statusValidosPagamento.Contains(ocorrenciaBancaria.StatusTitulo.To<int>()) && dataCredito != DateTime.MinValue)
                {
                    pagamento = true;
                }

                // Paid above face value is booked as interest and paid below it as discount. For
                // example, face 100.00 with 102.50 paid gives interest 2.50; with 95.00 paid it
                // gives discount 5.00. A zero paid value gives zero for both.
                var valorJurosPago = detalhe1Retorno.valorPago > 0 && detalhe1Retorno.valorPago > detalhe1Retorno.ValorTitulo ? detalhe1Retorno.valorPago - detalhe1Retorno.ValorTitulo : 0;

                var valorDesconto = detalhe1Retorno.valorPago > 0 && detalhe1Retorno.valorPago < detalhe1Retorno.ValorTitulo ? detalhe1Retorno.ValorTitulo - detalhe1Retorno.valorPago : 0;

                // NossoNumero loses its leading zeros, is left-padded to 11 and is cut to 11, e.g.
                // "0000012345678" becomes "00012345678". Both dates are written as dd/MM/yyyy
                // text.
                var ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero.TrimStart('0').PadLeft(11, '0').Substring(0, 11),
                    Banco = detalhe1Retorno.BancoCobrador,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.valorPago,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = motivos,
                    ValorPago = detalhe1Retorno.valorPago,
                    ValorJurosPago = valorJurosPago,
                    ValorDesconto = valorDesconto,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        #endregion

        #region RecordSelector

        /// <summary>
        /// Header and trailer tests run before the detail tests; any line matching none of them
        /// stops the read with an exception that quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type1))
                return type1;
            if (ValidaDetalhes(recordString, out var type2))
                return type2;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoInterCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoInterCob400TrailerRetorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// A header must start with "0", then the numeric value of EnumTipoDeArquivo.Retorno, then
        /// "RETORNO", and it must hold "077" at zero-based index 76, which is positions 077 to 079.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("0" + (EnumTipoDeArquivo.Retorno).To<int>() + "RETORNO") && recordString.Substring(76, 3).Equals("077");

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForDetalhe1(recordString))
            {
                type2 = typeof(BancoInterCob400Detalhe1Retorno);
                return true;
            }

            if (SeForDetalhe(recordString))
            {
                type2 = typeof(BancoInterCob400Detalhe7Retorno);
                return true;
            }

            type2 = null;
            return false;
        }

        /// <summary>
        /// Lines starting with "7" are parsed as Detalhe7Retorno, but they only feed the progress
        /// total and never become occurrences.
        /// </summary>
        private bool SeForDetalhe(string recordString) => recordString.StartsWith("7");
        private bool SeForDetalhe1(string recordString) => recordString.StartsWith("1");

        #endregion
    }
}
