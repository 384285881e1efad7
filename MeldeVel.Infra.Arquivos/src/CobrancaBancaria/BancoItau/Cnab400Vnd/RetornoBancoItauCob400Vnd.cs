/*
 * Parses an Itaú CNAB 400 return file into charge occurrences on the shared ContaCorrenteCobranca.
 * A custom selector sorts each line into a header, trailer or type-1 detail by its fixed prefixes
 * and positions, and the engine turns each line into a record object.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes those records and fills the account's
 * file date, file name and bank from the header. It replaces the occurrence list with one entry
 * per detail, with codes and reasons resolved against the bank's occurrence table. An optional
 * callback reports progress while the details are mapped.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Vnd
{
    /// <summary>
    /// Reads a return file into charge occurrences; writing is not supported by this class.
    /// </summary>
    public class RetornoBancoItauCob400Vnd : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Uses the same layout class as the remittance side of this bank.
        /// </summary>
        public RetornoBancoItauCob400Vnd()
        {
            LayoutBancario = new BancoItauCob400VndLayout();
        }

        /// <summary>
        /// The selector delegate decides each line's type, so the types listed here must be the
        /// ones it can return.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoItauCob400VndHeaderRetorno),
                typeof(BancoItauCob400VndDetalhe1Retorno),
                typeof(BancoItauCob400VndTrailerRetorno)
                );

        /// <summary>
        /// Every line must match a header, trailer or type-1 detail; any other line aborts the
        /// whole read with an exception.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer lines start with "0" or "9" and details with "1", so the order of
            // these checks does not change which type a line gets.
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400VndHeaderRetorno);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400VndTrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoItauCob400VndDetalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }


        /// <summary>
        /// Only reading is implemented, so any attempt to build a remittance list through this
        /// class throws.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros() => throw new NotSupportedException();

        /// <summary>
        /// Requires at least 79 characters, otherwise Substring throws before the bank code can be
        /// compared.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("341");
        /// <summary>
        /// Needs at least seven characters; the trailer starts with "9" followed by the integer
        /// value of the return file type, with the bank code at zero-based positions 4 to 6.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("341");
        /// <summary>
        /// Accepts type-1 lines with inscription type 1 or 2 and "00" at positions 21–22.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");

        /// <summary>
        /// Maps the parsed records onto ContaCorrenteCobranca; without a header the account keeps
        /// its previous date, file name and bank, but occurrences are still built from the details.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Clears previous occurrences, so each read replaces rather than appends results.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Filters by the return header type the selector produces.
            var headerDoArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400VndHeaderRetorno)).Cast<BancoItauCob400VndHeaderRetorno>().FirstOrDefault();

            // Only type-1 details become occurrences; the trailer record is read but not used
            // here.
            var detalhes1 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400VndDetalhe1Retorno)).Cast<BancoItauCob400VndDetalhe1Retorno>().ToList();
            var contador = 0;
            // The total is used only in the progress messages.
            var totalRegistroLido = detalhes1.Count;

            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Keeps just the file-name part of the stored path, dropping any directories.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }

            // The occurrence table is built once per read and searched linearly for each detail.
            var Ocorrencias = new TabelasDoBancoItau().OcorrenciaBancarias();
            foreach (var detalhe1Retorno in detalhes1)
            {
                contador++;
                // Reports progress only every 500 records, e.g. 1200 records report at 500 and
                // 1000, never at the end.
                if ((contador % 500) == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {totalRegistroLido}";
                    progresso?.Invoke(contador, totalRegistroLido, msg);
                }

                // The rejection field is split into two-character codes, each looked up under this
                // occurrence's reasons.
                var arrayDeMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // An unknown occurrence code leaves ocorrencia null, so every reason except "00"
                // is kept with an empty description, and Pagamento then depends only on the credit
                // test.
                var ocorrencia = Ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivos = new List<MotivoOcorrencia>();

                foreach (var motivo in arrayDeMotivos)
                {
                    var ocorrenciaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // Unknown "00" codes are padding and dropped; other unknown codes are kept
                    // with an empty description.
                    if (ocorrenciaMotivo == null && motivo == "00")
                        continue;

                    // A known reason takes its code and description from the table, and an unknown
                    // one keeps the raw two-character code from the file.
                    var m = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaMotivo?.Descricao ?? ""
                    };

                    motivos.Add(m);
                }

                var dataDaOcorrencia = detalhe1Retorno.DataOcorrencia;
                // The formatted text goes into DataOcorrencia, and DataCredito below is formatted
                // from the same occurrence date.
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");


                // A record counts as payment when it has a date and a positive credit, or when its
                // occurrence maps to title status 4.
                var valorCreditoMaior = dataDaOcorrencia != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // For example, a dated record with credit 150.00 is a payment; a dated record with
                // credit 0 is a payment only if its occurrence has title status 4.
                var pagamento = valorCreditoMaior || ocorrencia?.StatusTitulo == 4;

                if (dataDaOcorrencia == DateTime.MinValue)
                {
                    dataDaOcorrencia = detalhe1Retorno.DataOcorrencia;
                }
                // NumeroControle drops leading zeros and surrounding spaces, so "000123" becomes
                // "123"; ValorPago takes the title value, while ValorCredito keeps the credited
                // amount.
                var ocorrenciaCobranca = new OcorrenciaCobranca()
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.NumeroCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento
                };

                // Occurrences are added in the order the details appear in the file.
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same account instance it filled, so callers see its occurrence list fully
        /// replaced by this file's details.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
