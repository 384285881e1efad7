/*
 * Reads a CNAB 400 return file with FileHelpers and turns its detail lines into OcorrenciaCobranca
 * entries on the inherited ContaCorrenteCobranca. The engine built here sends every line through
 * RecordSelector, which picks the header, detail or trailer class from the line's leading
 * characters and throws on anything else. ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes
 * the parsed records, clears the account's list, copies the header data and maps each detail,
 * looking up occurrence and reason codes in the bank's tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400
{
    public class RetornoBancoUnicredCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoUnicredCob400()
        {
            LayoutBancario = new BancoUnicredCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Only three record classes are registered, so a type "5" line, or any other line the
            // selector cannot place, makes RecordSelector throw.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof (BancoUnicredCob400Header),
                typeof (BancoUnicredCob400Detalhe1Retorno),
                typeof (BancoUnicredCob400TrailerRetorno)
                );
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type tipo;

            // Header and trailer are tested before details. A line starting with "0" counts as the
            // header only when it also passes the bank check; otherwise it falls through to the
            // detail test and fails.
            if (ValidaHeadersTrailers(recordString, out tipo))
                return tipo;

            Type tipo1;
            if (ValidaDetalhes(recordString, out tipo1))
                return tipo1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoUnicredCob400Header);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoUnicredCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoUnicredCob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }
        

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            throw new NotImplementedException();
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Requires the tag "0", the numeric value of EnumTipoDeArquivo.Retorno and "RETORNO"
            // at the start, plus "136" at offset 76, where Banco sits in the header layout. A line
            // shorter than 79 characters that passes the prefix makes Substring throw.
            return recordString.StartsWith($"{"0"}{(int)EnumTipoDeArquivo.Retorno}{"RETORNO"}") && recordString.Substring(76, 3).Equals("136");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("9");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Detail lines are recognised only by the prefixes "101" and "102"; any other line
            // starting with "1" is rejected.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // The account object is shared across calls, so its occurrence list is emptied first
            // to keep entries from an earlier file out of this one.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used; if there is none, DataDoArquivo, NomeArquivo and
            // Banco keep the values they already had.
            var header = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoUnicredCob400Header))
                .Cast<BancoUnicredCob400Header>()
                .FirstOrDefault();

            var detalhes = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoUnicredCob400Detalhe1Retorno))
                .Cast<BancoUnicredCob400Detalhe1Retorno>()
                .ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var bancoUnicred = new TabelasDoBancoUnicred();

            var ocorrenciasBancarias = bancoUnicred.OcorrenciaBancarias();

            int countProcessados = 0;
            int totalLinhas = detalhes.Count;

            foreach (var detalhe1Retorno in detalhes)
            {
                countProcessados++;

                // Progress is reported only on every 500th detail; with 1200 details the callback
                // fires at 500 and 1000 and not at the end.
                if (countProcessados % 500 == 0)
                    progresso?.Invoke(countProcessados, totalLinhas, $"Realizando a leitura do arquivo, ocorrências lidas {countProcessados} de {totalLinhas}");

                // Trimming and then padding to three characters makes at least one full group
                // exist, so "7" becomes "7  ".
                var motivoRejeicao = detalhe1Retorno.MotivoRejeicao.Trim().PadRight(3, ' ');
                var ocorrenciasBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosOcorrencia = new List<MotivoOcorrencia>();

                // For occurrence code "02" the reasons come from InstrucaoOrigem instead of
                // MotivoRejeicao.
                if (ocorrenciasBancaria?.Codigo == "02")
                    motivoRejeicao = detalhe1Retorno.InstrucaoOrigem.Trim().PadRight(3, ' ');

                var motivosRejeicao = motivoRejeicao.ListaDeStringsPorGroupDe(3);

                foreach (var motivo in motivosRejeicao)
                {
                    var motivoOcorrencia = ocorrenciasBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo.Trim());

                    // A group is kept only if the matched occurrence lists it and it is not "00";
                    // when the occurrence code itself was not found, every group is skipped.
                    if (motivoOcorrencia == null || motivo.TrimEnd() == "00")
                        continue;

                    var motivoOcorrencia1 = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? "",
                    };

                    motivosOcorrencia.Add(motivoOcorrencia1);
                }

                var dataCreditoTitulo = detalhe1Retorno.DataDoCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataDaOcorrencia.ConverteStringParaData("ddMMyy");

                // A title counts as paid when it has a credit date and a positive paid amount, or
                // when its occurrence maps to the Baixado status even without a credit.
                var pagamento = (dataCreditoTitulo != DateTime.MinValue &&
                                 detalhe1Retorno.ValorPago > 0) ||
                                ocorrenciasBancaria?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado;


                // A missing occurrence date, seen as DateTime.MinValue, falls back to the file
                // date taken from the header.
                if (dataOcorrencia == DateTime.MinValue)
                {
                    dataOcorrencia = this.ContaCorrenteCobranca.DataDoArquivo;
                }

                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero?.TrimStart(new char[] { '0' }).Trim().PadLeft(11, '0'),
                    Banco = detalhe1Retorno.BancoCobrador,
                    DataCredito = dataCreditoTitulo.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorCredito,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta,
                    DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart(new char[] { '0' }).Trim(),
                    ValorPago = detalhe1Retorno.ValorPago,
                    ValorJurosPago = detalhe1Retorno.JurosDeMora,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaBancaria,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamento,
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {

            // Fills the shared ContaCorrenteCobranca and returns that same instance, so a second
            // call replaces the first call's occurrences.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }

    }
}
