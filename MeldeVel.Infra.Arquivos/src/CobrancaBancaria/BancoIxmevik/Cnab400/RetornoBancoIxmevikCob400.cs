/*
 * Reads a bank collection return file with 400-column lines and turns its records into collection
 * occurrences on the inherited ContaCorrenteCobranca. The FileHelpers MultiRecordEngine built here
 * calls RecordSelector for each line. RecordSelector picks the header, trailer or transaction
 * record type from fixed prefixes and positions. ConvertaListaDeRegistrosEmOcorrenciaCobranca
 * passes the parsed records to PreencheListaDeRegistro. That method clears the account's
 * occurrence list, copies header data onto the account, and builds one OcorrenciaCobranca per
 * transaction record, resolving occurrence and reason codes against the bank's tables.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FileHelpers;

    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Tipos.Extensoes;

    using static MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400.Registros.Retorno.BancoIxmevikCob400RegistroTransacaoRetorno;

    internal class RetornoBancoIxmevikCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoIxmevikCob400()
        {
            this.LayoutBancario = new BancoIxmevikCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector must return one of the three record types registered with this
            // engine.
            return new MultiRecordEngine(this.RecordSelector, typeof(Registros.Retorno.BancoIxmevikCob400HeaderRetorno), typeof(Registros.Retorno.BancoIxmevikCob400RegistroTransacaoRetorno), typeof(Registros.Retorno.BancoIxmevikCob400TrailerRetorno));
        }

        /// <summary>
        /// Header and trailer checks run before the transaction check. A line that matches none of
        /// them throws with the line text included, which stops reading the file.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            if (ValidaRegistros(recordString, out type))
                return type;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(Registros.Retorno.BancoIxmevikCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(Registros.Retorno.BancoIxmevikCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaRegistros(string recordString, out Type type)
        {
            if (SeForRegistroTransacao(recordString))
            {
                type = typeof(Registros.Retorno.BancoIxmevikCob400RegistroTransacaoRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header starts with "0", then the integer value of EnumTipoDeArquivo.Retorno, then
            // "RETORNO", and has "637" at indexes 76 to 78. Because && short-circuits, Substring
            // runs only on lines with that prefix, and it throws if such a line is shorter than 79
            // characters.
            return recordString.StartsWith($@"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("637");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer starts with "9" followed by the Retorno value, and has "637" at indexes 4
            // to 6.
            return recordString.StartsWith($@"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("637");
        }

        private static bool SeForRegistroTransacao(string recordString)
        {
            // Only the "101" and "102" prefixes are transactions, so a line such as "103..." falls
            // through to the exception in RecordSelector.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistroDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Cleared first so that occurrences from an earlier call are not kept alongside this
            // file's occurrences.
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Matches on the exact runtime type, and only the first header is used.
            var headerRetorno = listaDeRegistroDoArquivoDeExtrato.Where(c => c.GetType() == typeof(Registros.Retorno.BancoIxmevikCob400HeaderRetorno)).Cast<Registros.Retorno.BancoIxmevikCob400HeaderRetorno>().FirstOrDefault();
            var registrosTransacoes = listaDeRegistroDoArquivoDeExtrato.Where(c => c.GetType() == typeof(Registros.Retorno.BancoIxmevikCob400RegistroTransacaoRetorno)).Cast<Registros.Retorno.BancoIxmevikCob400RegistroTransacaoRetorno>().ToList();
            // Without a header, the account's date, file name and bank keep whatever values they
            // already had.
            if (headerRetorno != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGravacao;
                // Reduces the name already stored to its last path segment, so "C:\in\ret.txt"
                // becomes "ret.txt".
                this.ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                this.ContaCorrenteCobranca.Banco = headerRetorno.CodigoBanco;
            }
         
            // Built once per call and then searched linearly for each record.
            var OcorrenciasBancarias = new TabelasDoBancoIxmevik400().OcorrenciaBancarias();

            var i = 0;
            var total = registrosTransacoes.Count;
            foreach (var registrosTransacao in registrosTransacoes)
            {
                i++;

                // Reports on every 500th record only. With 1,234 records, progress is sent at 500
                // and 1,000, but never at 1,234. A null callback is skipped.
                if (i % 500 == 0)
                {
                    var msg = $@"Realizando a leitura do arquivo, ocorrências lidas {i} de {total}";
                    progresso?.Invoke(i, total, msg);
                }

                // Yields the reason codes, which are compared below with two-character codes such
                // as "00".
                List<string> errosRetorno = registrosTransacao.ErrosRetorno.ListaDeStringsPorGroupDe(2);
                var o = OcorrenciasBancarias.FirstOrDefault(x => x.Codigo == registrosTransacao.CodigoOcorrencia);
                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in errosRetorno)
                {
                    var m = o == null ? null : o.Motivos.FirstOrDefault(x => x.Codigo == motivo);
                    
                    // "00" is dropped only when the occurrence's reason table does not list it.
                    // Any other unknown code is kept with an empty description.
                    if (m == null && motivo == "00")
                        continue;
                    
                    var mo = new MotivoOcorrencia()
                    {
                        Codigo = m?.Codigo ?? motivo,
                        Descricao = m?.Descricao ?? ""
                    };
                    motivos.Add(mo);
                }
                
                var dataCredito = registrosTransacao.DataDoCredito;
                var dataOcorrencia = registrosTransacao.DataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A record counts as a payment when it has a credit date and a positive paid
                // amount.
                var pagamento = dataCredito != DateTime.MinValue && registrosTransacao.ValorPago > 0;

                // Fallback: an occurrence whose StatusTitulo equals Baixado and which has a
                // positive paid amount is also treated as a payment, with the occurrence date used
                // as the credit date. When o is null, the comparison is false.
                if (!pagamento && o?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && registrosTransacao.ValorPago > 0)
                {
                    dataCredito = registrosTransacao.DataDaOcorrencia;
                    pagamento = true;
                }
                
                // NumeroControle falls back to SeuNumero only when UsoDaEmpresa is null. A
                // UsoDaEmpresa of "0000" gives an empty string, not the fallback.
                var oc = new OcorrenciaCobranca()
                {
                    NossoNumero = registrosTransacao.NossoNumeroEmpresa,
                    Banco = registrosTransacao.CodigoBanco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = registrosTransacao.CodigoOcorrencia,
                    ValorCredito = registrosTransacao.ValorPago,
                    Carteira = registrosTransacao.Carteira,
                    Agencia = registrosTransacao.Agencia,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroControle = registrosTransacao.UsoDaEmpresa?.TrimStart('0').Trim() ?? registrosTransacao.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = registrosTransacao.SeuNumero,
                    ValorPago = registrosTransacao.ValorDoTitulo,
                    ValorMultaPaga = registrosTransacao.JurosMoraMulta,
                    ValorAbatimento = registrosTransacao.ValorAbatimento,
                    ValorIof = registrosTransacao.ValorDoIof,
                    ValorTaxaCobranca = registrosTransacao.TarifaDeCobranca,
                    ValorDesconto = registrosTransacao.Descontos,
                    Pagamento = pagamento
                };

                this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(oc);
            }

        }

        /// <summary>
        /// Returns the same inherited instance that PreencheListaDeRegistro filled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            this.PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return this.ContaCorrenteCobranca;
        }
    }
}
