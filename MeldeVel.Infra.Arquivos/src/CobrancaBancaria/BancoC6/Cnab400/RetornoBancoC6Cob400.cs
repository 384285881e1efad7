/*
 * Reads a bank collection return file in the fixed-width 400-column layout and turns its detail
 * lines into collection events on the inherited ContaCorrenteCobranca. The FileHelpers engine
 * calls RecordSelector once per line, and the selector picks the header, detail or trailer type
 * from the line's opening characters and the bank code; any other line stops the read with an
 * exception. ConvertaListaDeRegistrosEmOcorrenciaCobranca receives the parsed records and
 * delegates to PreencheListaDeRegistro. That method takes the first header for file data, maps
 * each type-1 detail to an OcorrenciaCobranca and resolves its reason codes against the bank's
 * event table. Writing files is not supported.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400
{
    public class RetornoBancoC6Cob400 : BaseLeitorDeArquivosCobranca
    {
        #region Header 
        /// <summary>
        /// Inicialização padrão da classe.
        /// </summary>
        public RetornoBancoC6Cob400()
        {
            LayoutBancario = new BancoC6Cob400Layout();
        }

        #endregion

        #region Cria engine para utilizar no método base de acordo com a entrada de dados

        /// <summary>
        /// Every type RecordSelector can return must be in this array, since the engine only builds
        /// records of the types it is given.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
                                                                    new RecordTypeSelector(RecordSelector),
                                                                    new[]
                                                                    {
                                                                            typeof(BancoC6Cob400HeaderRetorno),
                                                                            typeof(BancoC6Cob400Detalhe1Retorno),
                                                                            typeof(BancoC6Cob400TrailerRetorno)
                                                                    });

        /// <summary>
        /// Verifica o tipo da linha passada e converte para o objeto correto.
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="recordString"></param>
        /// <returns></returns>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            // Header and trailer are tested before details. A line beginning with "9" therefore
            // always becomes a trailer.
            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            if (ValidaDetalhes(recordString, out type))
                return type;

            // Lines matching no rule, such as a type-1 line whose second and third characters are
            // neither "01" nor "02", end the whole read here rather than being skipped.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoC6Cob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoC6Cob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoC6Cob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Utilizado para geração de arquivos.
        /// Não é suportado na leitura do arquivo de retorno.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // This reader only parses incoming files, so it has no record list to build.
            throw new NotSupportedException();
        }
        #endregion

        #region Metodos privados

        /// <summary>
        /// Substring(76, 3) reads zero-based positions 76 to 78, which are columns 077 to 079, the
        /// bank code field. A line that passes the prefix test must be at least 79 characters long,
        /// or Substring throws.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}")
                                                                         && recordString.Substring(76, 3).Equals("336");
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// The first character is record type 1. The next two characters must be "01" or "02" for
        /// the line to count as a detail.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        #endregion

        #region Preenche a classe pai com os registros importados do arquivo

        /// <summary>
        /// Preenche as classes com os dados do arquivo.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeExtrato"></param>
        /// <param name="progresso"></param>
        /// <returns></returns>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps events from an earlier read on the same instance out of this
            // result, because the same ContaCorrenteCobranca object is filled and returned.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only records whose runtime type is exactly the header type are kept. Derived types
            // would not match.
            var listaDeHeadersDoArquivo = listaDeRegistrosDoArquivoDeExtrato
                                            .Where(c => c.GetType() == typeof(BancoC6Cob400HeaderRetorno))
                                            .Cast<BancoC6Cob400HeaderRetorno>();

            // If several headers are present, only the first one is used. Without a header, the
            // file date, name and bank are left as they were.
            var headerArquivo = listaDeHeadersDoArquivo.FirstOrDefault();

            // The list is materialised so that Count can serve as the progress total.
            var listaDetalhesArquivo = listaDeRegistrosDoArquivoDeExtrato
                                            .Where(c => c.GetType() == typeof(BancoC6Cob400Detalhe1Retorno))
                                            .Cast<BancoC6Cob400Detalhe1Retorno>()
                                            .ToList();

            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataMovimento.ConverteStringParaData("ddMMyy");
                // Strips the directory from the stored name. For example, "C:\ret\a.ret" becomes
                // "a.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.CodigoBanco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoC6().OcorrenciaBancarias();

            int contador = 0;
            int contadorMaximo = listaDetalhesArquivo.Count;

            foreach (var detalhe1Retorno in listaDetalhesArquivo)
            {
                contador++;
                // Progress is reported at the 500th, 1000th and later multiples of 500 details. A
                // file with 499 details reports nothing, and the last partial batch is never
                // reported. A null callback is skipped.
                if (contador % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {contadorMaximo}";
                    progresso?.Invoke(contador, contadorMaximo, msg);
                }

                // The reason field is split with ListaDeStringsPorGroupDe(4), and each piece is
                // treated as one reason code.
                var listaMotivoOcorrencia = detalhe1Retorno.MotivoOcorrencia.ListaDeStringsPorGroupDe(4);

                // The event code is looked up in the bank table. When it is not found, ocorrencia
                // is null, so every reason lookup below also yields null.
                var ocorrencia = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var lista = new List<MotivoOcorrencia>();
                foreach (var motivo in listaMotivoOcorrencia)
                {
                    var ocorrenciaBancariaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unknown "0000" reason is dropped as filler. Any other unknown code is kept
                    // with an empty description. If the event code itself is not in the table,
                    // every reason except "0000" is kept that way.
                    if (ocorrenciaBancariaMotivo == null && motivo == "0000")
                        continue;

                    var newMotivo = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };
                    lista.Add(newMotivo);
                }

                DateTime dataDoCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                string dataDaOcorrencia = detalhe1Retorno.DataDaOcorrencia.ConverteStringParaData("ddMMyy").ToString("dd/MM/yyyy");

                // A detail counts as a payment only when the credit date does not convert to
                // DateTime.MinValue and the paid amount is above zero. A dated credit of 0.00 is
                // not a payment.
                bool pagamento = dataDoCredito != DateTime.MinValue && detalhe1Retorno.ValorDoTitulo > 0M;

                // NossoNumero is normalised to exactly 11 digits. For example, "000012345678"
                // loses its leading zeros, giving "12345678", and is padded to "00012345678". A
                // value with more than 11 significant digits, such as "123456789012", keeps its
                // first 11: "12345678901". An all-zero value becomes eleven zeros.
                OcorrenciaCobranca ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero.Trim().TrimStart('0').PadLeft(11, '0').Substring(0, 11),
                    Banco = detalhe1Retorno.BancoCobrador,
                    DataCredito = dataDoCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPrincipal,
                    Carteira = detalhe1Retorno.CodigoDaCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobrador,
                    ContaBancaria = detalhe1Retorno.ContaDeCobranca,
                    DataOcorrencia = dataDaOcorrencia,
                    MotivosOcorrencia = lista,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDoDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifas,
                    ValorJurosPago = detalhe1Retorno.ValorJuros,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroAcrescimos,
                    Pagamento = pagamento
                };

                // Events are added in file order, one for each type-1 detail.
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Converte os dados da lista de registros em OcorrenciasBancárias
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeExtrato"></param>
        /// <param name="progresso"></param>
        /// <returns></returns>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The result is the same ContaCorrenteCobranca instance that PreencheListaDeRegistro
            // filled, not a copy.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
        #endregion
    }
}
