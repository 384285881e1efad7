/*
 * Reads a bank collection return file and turns its header and detail lines into
 * OcorrenciaCobranca entries on ContaCorrenteCobranca. CrieEngineDeGeracaoDoArquivo builds a
 * FileHelpers MultiRecordEngine, which calls RecordSelector for each line; RecordSelector picks
 * the header, detail or trailer type from the line's prefix and fixed columns, or throws.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then passes the parsed objects to
 * PreencheListaDeRegistro. That method takes the header's date and bank, looks up each detail's
 * occurrence and reason codes in TabelasDoBancoUniprime, decides whether the entry is a payment,
 * and reports progress every 500 details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400
{
    /// <summary>
    /// Each read clears and refills ContaCorrenteCobranca.OcorrenciasCobranca, so entries from an
    /// earlier read are lost unless the caller copied them.
    /// </summary>
    public class RetornoBancoUniprimeCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoUniprimeCob400()
        {
            LayoutBancario = new BancoUniprimeCob400Layout();
        }

        /// <summary>
        /// The engine knows only these three record types, and every line must map to one of them
        /// through RecordSelector or the read fails.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector, typeof(BancoUniprimeCob400HeaderRetorno),
                                          typeof(BancoUniprimeCob400Detalhe1Retorno),
                                          typeof(BancoUniprimeCob400TrailerRetorno));
        }

        /// <summary>
        /// FileHelpers calls this once per line. The header and trailer tests run first, then the
        /// detail test, and a line matching none of them ends the read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type typeRegistroHeaderTrailer;

            if (ValidaHeadersTrailers(recordString, out typeRegistroHeaderTrailer))
            {
                return typeRegistroHeaderTrailer;
            }

            Type typeRegistroReg;
            if (ValidaRegistros(recordString, out typeRegistroReg))
            {
                return typeRegistroReg;
            }

            // Returning null would make FileHelpers skip the line; throwing instead means a single
            // unrecognised line stops the whole file, and the message quotes that line.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoUniprimeCob400HeaderRetorno);
                return true;

            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoUniprimeCob400TrailerRetorno);
                return true;

            }

            type = null;
            return false;
        }

        private static bool ValidaRegistros(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoUniprimeCob400Detalhe1Retorno);
                return true;

            }


            type1 = null;
            return false;
        }

        /// <summary>
        /// A header must start with '0', the integer of EnumTipoDeArquivo.Retorno and 'RETORNO',
        /// and hold '084' at 0-based Substring(76, 3), which is columns 77-79. Because of
        /// &amp;&amp;, Substring runs only on lines that pass the prefix test, but such a line
        /// shorter than 79 characters throws ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") &&                recordString.Substring(76, 3).Equals("084");
        }
        /// <summary>
        /// A trailer is '9' plus the Retorno integer, with '084' at columns 5-7 (Substring(4, 3)).
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("084");
        }
        /// <summary>
        /// Details are recognised only by the prefixes '101' and '102'; any other line starting
        /// with '1' ends in the exception.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        /// <summary>
        /// Clears the list first so repeated reads do not accumulate entries. Records are then
        /// matched by exact runtime type, so only the first header is used and trailers are
        /// ignored.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistroDoArquivo, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            //lê header
            var header = listaDeRegistroDoArquivo.Where(c => c.GetType() == typeof(BancoUniprimeCob400HeaderRetorno))
                                                 .Cast<BancoUniprimeCob400HeaderRetorno>()
                                                 .FirstOrDefault();

            // lê os detalhes
            var detalhes = listaDeRegistroDoArquivo.Where(c => c.GetType() == typeof(BancoUniprimeCob400Detalhe1Retorno))
                                               .Cast<BancoUniprimeCob400Detalhe1Retorno>()
                                               .ToList();

            // Without a header, the date, file name and bank keep whatever values they already
            // had, and the details are still processed.
            if (header != null)
            {
                // The format given is "ddMMyy", the same one used for the
                // detail dates.
                ContaCorrenteCobranca.DataDoArquivo = header.DataGravacao.ConverteStringParaData("ddMMyy");
                // Reduces the stored name to its file part, so dir/a.ret becomes a.ret.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.CodigoDoBanco;
            }

            // The occurrence table is rebuilt on every call, and the lookups below search it by
            // code with FirstOrDefault.
            var tabelasDoBancoUniprime = new TabelasDoBancoUniprime();
            var ocorrenciasBancarias = tabelasDoBancoUniprime.OcorrenciaBancarias();

            int count = 0;
            int total = detalhes.Count;
            foreach (var detalhes1 in detalhes)
            {
                count++;

                // Progress is reported only on multiples of 500: with 1200 details it reports 500
                // and 1000 but never 1200. A null callback is ignored.
                if (count % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {count} de {total}";
                    progresso?.Invoke(count, total, msg);
                }

                var motivos = detalhes1.MotivoRejeicaoDeOcorrencia.ListaDeStringsPorGroupDe(2);

                // This is null when the return code is not in the table, and the ?. call below
                // then leaves every reason unmatched.
                var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhes1.OcorrenciaRetorno);
                var motivosDaOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoOcorrenciaBancaria = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // An unmatched '00' is dropped. Any other unmatched code is kept with its raw
                    // code and an empty description.
                    if (motivoOcorrenciaBancaria == null && motivo == "00")
                    {
                        continue;
                    }

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrenciaBancaria?.Codigo ?? motivo,
                        Descricao = motivoOcorrenciaBancaria?.Descricao ?? ""
                    };

                    motivosDaOcorrencia.Add(motivoOcorrencia);
                }

                var dataCredito = detalhes1.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhes1.DataOcorrencia.ConverteStringParaData("ddMMyy").ConverteDataParaString("dd/MM/yyyy");
                var dataVencimentoDoTitulo = detalhes1.DataVencimentoDoTitulo.ConverteStringParaData("ddMMyy").ConverteDataParaString("dd/MM/yyyy");
                // A payment needs both a credit date other than DateTime.MinValue and a paid
                // amount above zero.
                var pagamento = dataCredito != DateTime.MinValue && detalhes1.ValorPago > 0;

                // Fallback: when the occurrence's StatusTitulo equals the integer of
                // StatusDeBoletoEnum.Baixado and ValorPago is above zero but the credit-date test
                // failed, the occurrence date becomes the credit date. For example, ValorPago
                // 10.00 with a MinValue credit date still counts as a payment.
                if (!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhes1.ValorPago > 0)
                {
                    dataCredito = detalhes1.DataOcorrencia.ConverteStringParaData("ddMMyy");
                    pagamento = true;
                }

                // Dates are stored as dd/MM/yyyy text. NumeroDeControle and NossoNumero are
                // trimmed, and the other text fields are copied as read.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    Banco = detalhes1.BancoCobrador,
                    DataVencimentoTitulo = dataVencimentoDoTitulo,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhes1.OcorrenciaRetorno,
                    ValorCredito = detalhes1.ValorTitulo,
                    Carteira = detalhes1.Carteira,
                    Agencia = detalhes1.Agencia,
                    ContaBancaria = detalhes1.Conta,
                    NumeroControle = detalhes1.NumeroDeControle.Trim(),
                    NossoNumero = detalhes1.NossoNumero.Trim(),
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosDaOcorrencia,
                    NumeroDocumento = detalhes1.NumeroDocumento,
                    ValorPago = detalhes1.ValorPago,
                    ValorMultaPaga = detalhes1.JurosDeMora,
                    ValorAbatimento = detalhes1.AbatimentoSobreTitulo,
                    ValorDesconto = detalhes1.Desconto,
                    ValorOutrasDespesas = detalhes1.ValorOutrasDespesas,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Fills and returns the same ContaCorrenteCobranca instance, so a caller holding an
        /// earlier result sees its occurrences replaced by the next read.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
