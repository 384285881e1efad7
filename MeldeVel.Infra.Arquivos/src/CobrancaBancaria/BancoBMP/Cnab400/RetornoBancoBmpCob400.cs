/*
 * Reads a CNAB 400 return file in the BMP charge layout into the inherited ContaCorrenteCobranca.
 * A FileHelpers MultiRecordEngine uses RecordSelector to type each line as a header, detail-1,
 * detail-3 or trailer record. The base reader passes the parsed array to
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca. That method clears the account's occurrences,
 * copies header data, and turns each detail-1 record into one OcorrenciaCobranca with decoded
 * reason codes and a payment flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400
{
    public class RetornoBancoBmpCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBmpCob400()
        {
            LayoutBancario = new BancoBmpCob400Layout();
        }

        /// <summary>
        /// The engine can only build the four record types listed here, and RecordSelector must
        /// return one of them for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(RecordSelector, typeof(BancoBmpCob400HeaderRetorno), typeof(BancoBmpCob400Detalhe1Retorno), typeof(BancoBmpCob400Detalhe3Retorno), typeof(BancoBmpCob400TrailerRetorno));
        
        /// <summary>
        /// Header and trailer tests run before the detail tests. A line matching no prefix throws,
        /// so a single unrecognised line stops the whole read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var tipo))
                return tipo;

            if (ValidaDetalhes(recordString, out var tipo1))
                return tipo1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBmpCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBmpCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBmpCob400Detalhe1Retorno);
                return true;
            }

            if (SeForDetalhe3(recordString))
            {
                type1 = typeof(BancoBmpCob400Detalhe3Retorno);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// The header prefix is "0", then the integer value of EnumTipoDeArquivo.Retorno, then the
        /// literal "RETORNO".
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}");

        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// Only the prefixes "101" and "102" count as detail-1, so a line starting with "1"
        /// followed by other characters falls through to the exception.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");
        
        private static bool SeForDetalhe3(string recordString) => recordString.StartsWith("3");
        
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The account object belongs to the reader instance, so clearing it keeps a second
            // conversion from adding to the previous file's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are filtered by exact runtime type and only the first header is used. With
            // no header, the date, name and bank left from earlier stay unchanged.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBmpCob400HeaderRetorno)).Cast<BancoBmpCob400HeaderRetorno>().FirstOrDefault();
            var listaDetalhe1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBmpCob400Detalhe1Retorno)).Cast<BancoBmpCob400Detalhe1Retorno>().ToList();
            var listaDetalhe3 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBmpCob400Detalhe3Retorno)).Cast<BancoBmpCob400Detalhe3Retorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Keeps only the file name, dropping any directory part of the name already set on
                // the account.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoBmpCob400().OcorrenciaBancarias();

            var contador = 0;

            var quantidadeListaDetalhe1 = listaDetalhe1.Count;
            foreach (var detalhe1Retorno in listaDetalhe1)
            {
                contador += 1;

                // Progress is reported only on multiples of 500, so 1200 detail records give
                // reports at 500 and 1000 and none for the final 200.
                if (contador % 500 == 0)
                    progresso?.Invoke(contador, quantidadeListaDetalhe1, $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {quantidadeListaDetalhe1}");

                // The rejection-reason field holds consecutive two-character codes, which are
                // split and looked up one by one.
                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // A code missing from the bank's occurrence table leaves ocorrencia null. Every
                // reason then keeps its raw code with an empty description.
                var ocorrencia = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosDescricao = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoBanco = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when the table has no entry for it, and any other
                    // unknown code is kept.
                    if (motivoBanco == null && motivo == "00")
                        continue;

                    var motivoCob = new MotivoOcorrencia()
                    {
                        Codigo = motivoBanco?.Codigo ?? motivo,
                        Descricao = motivoBanco?.Descricao ?? ""
                    };
                    
                    motivosDescricao.Add(motivoCob);
                }

                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A payment needs a credit date other than DateTime.MinValue and a paid amount
                // above zero.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;

                // When the occurrence's status is Baixado, the rules are looser. With ValorPago
                // 150 and no credit date, the occurrence date becomes the credit date and the
                // record counts as a payment. With a credit date and ValorPago 0, it also counts
                // as a payment.
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataCredito != DateTime.MinValue)
                {
                    pagamento = true;
                }

                // ValorCredito is filled from ValorPago and ValorPago from ValorDoTitulo.
                // NumeroControle loses leading zeros and surrounding spaces, so "000123 " becomes
                // "123".
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumeroBanco,
                    Banco = detalhe1Retorno.BancoCobrador,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosDescricao,
                    NumeroControle = detalhe1Retorno.NumeroDeControle?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Called by the base reader after parsing. It returns the same shared account instance
        /// that PreencheListaDeRegistro filled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
