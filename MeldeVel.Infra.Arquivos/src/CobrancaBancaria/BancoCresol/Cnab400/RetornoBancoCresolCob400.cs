/*
 * Reads a CNAB 400 collection return file into the inherited ContaCorrenteCobranca. A FileHelpers
 * MultiRecordEngine sorts each line into a header, detail or trailer type by its prefix and a
 * three-character code, and throws on any other line. The conversion override then takes the
 * header and the detail records. It fills the shared account's file data and rebuilds its
 * OcorrenciasCobranca list, one entry per detail, with rejection reasons and a paid flag. The two
 * overrides supply the engine and the conversion step to BaseLeitorDeArquivosCobranca.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400
{
    public class RetornoBancoCresolCob400 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Zero-based start of the three-character code in a header line, so characters 76 to 78
        /// must read "133".
        /// </summary>
        private const int IndiceInicialHeader = 76;
        private const int TamanhoCodigo = 3;
        /// <summary>
        /// In a trailer the same three-character code starts at index 4, just after the record type
        /// and file-type digits.
        /// </summary>
        private const int IndiceInicialTrailer = 4;

        private const string FormatoDataSemBarras = "ddMMyy";
        private const string FormatoDataComBarras = "dd/MM/yyyy";

        /// <summary>
        /// The layout is set at construction, so every instance starts with the same layout.
        /// </summary>
        public RetornoBancoCresolCob400() => LayoutBancario = new BancoCresolCob400Layout();

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector)
                                       , typeof(BancoCresolCob400HeaderRetorno)
                                       , typeof(BancoCresolCob400DetalheRetorno)
                                       , typeof(BancoCresolCob400TrailerRetorno));
        }

        /// <summary>
        /// Header and trailer are tested before detail, and any line that matches none of the three
        /// aborts the read with the line text in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var tipoTrailerOuHeader))
                return tipoTrailerOuHeader;
            if (ValidaDetalhes(recordString, out var tipoDetalhes))
                return tipoDetalhes;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoCresolCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoCresolCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoCresolCob400DetalheRetorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A line that passes the prefix test but is shorter than 79 characters makes Substring
        /// throw ArgumentOutOfRangeException, and this stops the read.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") &&
            recordString.Substring(IndiceInicialHeader, TamanhoCodigo).Equals("133");

        private static bool SeForTrailerDoArquivo(string recordString) =>
            recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") &&
            recordString.Substring(IndiceInicialTrailer, TamanhoCodigo).Equals("133");

        /// <summary>
        /// Detail lines are recognised only by their first three characters, with no length or code
        /// check.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Cleared first so that converting twice with the same reader does not add up entries
            // from both files.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Records are matched by exact runtime type, so a subclass of the header or detail
            // type would be ignored. Only the first header is used.
            var header =
                 listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoCresolCob400HeaderRetorno))
                     .Cast<BancoCresolCob400HeaderRetorno>().FirstOrDefault();
            var registros = listaDeRegistrosDoArquivoDeExtrato
                 .Where(c => c.GetType() == typeof(BancoCresolCob400DetalheRetorno)).Cast<BancoCresolCob400DetalheRetorno>().ToList();
            // Without a header, the date, file name and bank on the account keep their earlier
            // values, and each entry's Banco falls back to "133".
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;

                //TRATANDO NOME DO ARQUIVO CASO TENHA CAMINHO
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }
            var retornoCnab400 = new TabelasDoBancoCresolCob400();
            var ocorrenciasBancarias = retornoCnab400.OcorrenciaBancarias();

            var indice = 0;
            var total = registros.Count;
            foreach (var detalhe1Retorno in registros)
            {
                indice++;
                // Progress is reported only on every 500th detail. For 1200 details it fires at
                // 500 and 1000, never at the end, and never for fewer than 500.
                if (indice % 500 == 0)
                {
                    var descricao = $"Realizando a leitura do arquivo, ocorrências lidas {indice} de {total}";
                    progresso?.Invoke(indice, total, descricao);
                }

                var motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // An unknown occurrence code leaves ocorrencia null, so every reason code is kept
                // with an empty description.
                var ocorrencia = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var listaMotivo = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var mot = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is dropped only when the occurrence table has no entry for it. Other
                    // unmatched codes are kept with an empty description.
                    if (mot == null && motivo == "00")
                        continue;
                    var motivoOcorrencia = new MotivoOcorrencia()
                    {
                        Codigo = mot?.Codigo ?? motivo,
                        Descricao = mot?.Descricao ?? ""
                    };

                    listaMotivo.Add(motivoOcorrencia);
                }

                // DataCredito is a string in ddMMyy. The check below treats DateTime.MinValue as
                // no credit date.
                var dataPagamento = detalhe1Retorno.DataCredito.ConverteStringParaData(FormatoDataSemBarras);
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString(FormatoDataComBarras);


                // Paid when there is a credit date and a positive credit. For a Baixado
                // occurrence, a positive credit alone counts, and the occurrence date becomes the
                // payment date. A credit date alone also counts, even with zero credit.
                var foiPago = dataPagamento != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                if (!foiPago && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataPagamento = detalhe1Retorno.DataOcorrencia;
                    foiPago = true;
                }
                else
                {
                    if (!foiPago && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataPagamento != DateTime.MinValue)
                    {
                        foiPago = true;
                    }
                }

                var ocorrenciaCobranca = new OcorrenciaCobranca()
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = header?.Banco ?? "133",
                    DataCredito = dataPagamento.ConverteDataParaString(FormatoDataComBarras),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaMotivo,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    DataVencimentoTitulo = $"{detalhe1Retorno.DataVencimento.ConverteStringParaData(FormatoDataSemBarras).ConverteDataParaString(FormatoDataComBarras)}",
                    Pagamento = foiPago
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro has just
        /// cleared and refilled, not a new one.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
