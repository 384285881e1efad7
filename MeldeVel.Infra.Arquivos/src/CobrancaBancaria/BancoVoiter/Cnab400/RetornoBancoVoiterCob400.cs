/*
 * Reads a BancoVoiter CNAB 400 return file into occurrences on ContaCorrenteCobranca. A
 * FileHelpers MultiRecordEngine with a custom selector maps each line to a header, detail or
 * trailer type, and throws on any line it cannot place. The conversion override clears earlier
 * occurrences and copies file data from the first header. It then turns each detail into an
 * OcorrenciaCobranca, resolving the occurrence code and the rejection reason codes against the
 * bank's occurrence table and deciding whether the entry counts as a payment. Building a list of
 * records to write is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter.Cnab400
{
    public class RetornoBancoVoiterCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoVoiterCob400()
        {
            this.LayoutBancario = new BancoVoiterCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
        new RecordTypeSelector(RecordSelector),
        typeof(BancoVoiterCob400HeaderRetorno)
        , typeof(BancoVoiterCob400Detalhe1Retorno)
        , typeof(BancoVoiterCob400TrailerRetorno)
        );

        /// <summary>
        /// Header and trailer are tested before details; a line that matches neither makes the
        /// exception below abort the read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoVoiterCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoVoiterCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoVoiterCob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Return files are only read, so asking for a list of records to write throws.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros() => throw new NotSupportedException();

        /// <summary>
        /// A header starts with "0", the Retorno file-type number and "RETORNO", and has "653" at
        /// characters 76 to 78; Substring throws on a line shorter than 79 characters. A trailer is
        /// any line starting with "9", and a detail is any line starting with "101" or "102".
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{MeldeVel.Infra.Arquivos.Arquivos.EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") && recordString.Substring(76, 3).Equals("653");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Cleared first so that reading again does not pile up occurrences from an earlier
            // file.
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            var headers = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoVoiterCob400HeaderRetorno)).Cast<BancoVoiterCob400HeaderRetorno>();
            // Only the first header is used; without one the account's date, file name and bank
            // stay as they were, and each occurrence falls back to bank "653".
            var header = headers.FirstOrDefault();

            var detalhesRegistros1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoVoiterCob400Detalhe1Retorno)).Cast<BancoVoiterCob400Detalhe1Retorno>().ToList();

            if (header != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Reduces the stored file name to its name without the directory.
                this.ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                this.ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrencias = new TabelasDoBancoVoiterCob400().OcorrenciaBancarias();

            var index = 0;
            var total = detalhesRegistros1.Count;
            foreach (var detalhe1Retorno in detalhesRegistros1)
            {
                index++;
                // Reports progress every 500 details. Example: 1200 details report at 500 and
                // 1000, with no report at 1200.
                if (index % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {index} de {total}";
                    progresso?.Invoke(index, total, msg);
                }

                // IdentificacaoRejeitados is split into two-character reason codes. An unknown
                // "00" is skipped, another unknown code is kept with an empty description, and a
                // known code takes the table's description.
                var identificacoesComErro = detalhe1Retorno.IdentificacaoRejeitados.ListaDeStringsPorGroupDe(2);
                // Null when the occurrence code is not in the table; every reason lookup below is
                // then null as well.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);

                var motivos = new List<MotivoOcorrencia>();

                foreach (var motivo in identificacoesComErro)
                {
                    var dominio = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    if ((dominio == null) && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia()
                    {
                        Codigo = dominio?.Codigo ?? motivo,
                        Descricao = dominio?.Descricao ?? ""
                    };

                    motivos.Add(motivoOcorrencia);
                }

                // A credit date equal to DateTime.MinValue is treated as no credit date by the
                // checks below.
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A payment needs a credit date and ValorPago above zero. Failing that, a Baixado
                // occurrence with ValorPago above zero is a payment that uses the occurrence date
                // as its credit date. A Baixado occurrence with a credit date but no value paid is
                // also a payment.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataCredito != DateTime.MinValue)
                {
                    pagamento = true;
                }

                // The mapping crosses names: ValorCredito takes the record's ValorPago, ValorPago
                // takes ValorDoTitulo, and ValorMultaPaga takes ValorJuros. NumeroControle has
                // leading zeros removed and is trimmed, so "000123 " becomes "123".
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero.Trim(),
                    Banco = header?.Banco ?? "653",
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.CodigoDaCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorJuros,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorDespesas,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    DataVencimentoTitulo = detalhe1Retorno.DataVencimento.ConverteStringParaData("ddMMyy").ConverteDataParaString("dd/MM/yyyy"),
                    Pagamento = pagamento
                };

                this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Fills the occurrences in place and returns the same account instance.
            this.PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return this.ContaCorrenteCobranca;
        }
    }
}
